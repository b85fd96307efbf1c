/*
 * Splits a stream into tokens made of ASCII letters, digits, '-' and '.', and converts them with
 * the typed Parse methods.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

namespace Graph_Magics
{
public class StringTokenizer  {

	public StreamReader reader;

	public StringTokenizer (StreamReader str) {
		reader = str;
    // With "." as the decimal separator, ParseDouble reads "2.5" the same way under any culture.
    NFI.NumberDecimalSeparator = ".";
	}

	~StringTokenizer () {
		reader.Close();
	}

  public void Close()
  {
    reader.Close();
  }

	public sbyte ParseSByte () {
		return Convert.ToSByte(Parse());
	}

	public short ParseShort () {
		return Convert.ToInt16(Parse());
	}

	public int ParseInt32 () {
		return Convert.ToInt32(Parse());
	}

	public bool ParseBool () {
		return Convert.ToBoolean(Parse());
	}

	public double ParseDouble () {
    return double.Parse(Parse(), NumberStyles.Float, NFI);
	}

	/// <summary>
	/// Skips characters outside the token set, then takes characters while Peek shows token
	/// characters. The delimiter after a token stays unread, so " -3.5, x" gives "-3.5" and then
	/// "x".
	/// </summary>
	public string Parse() 
	{
      string token = "";
      int ch;
      char c = ' ';

      while ((ch = reader.Read()) != -1) 
      {
        c = (char)ch;
        if (((c >= '0') && (c<='9')) || ((c>='a') && (c<='z')) || ((c>='A') && (c<='Z')) ||
            (c == '-') || (c == '.'))
          break;
      }
      // Reaching the end of the stream before any token character throws.
      if (ch == -1) throw new Exception("");

      token = Convert.ToString(c);
      while ((ch = reader.Peek()) != -1) 
      {
        c = (char)ch;
        if (((c < '0') || (c > '9')) && ((c<'a') || (c>'z')) && ((c<'A') || (c>'Z')) 
          && (c != '-') && (c != '.'))
          break;
        reader.Read();
        token += c;
      }
      return token;
  }




  public string ReadLine()
  {
    return reader.ReadLine();
  }

  NumberFormatInfo NFI = new NumberFormatInfo();
}

}
