using System;

namespace Graph_Magics
{
	/// <summary>
	/// Start time of the current run, in ticks. Main sets it before the trial check and writes it
	/// into the registry record on a first run. Declared in the program's namespace so that it
	/// hides System.ComponentModel.License.
	/// </summary>
	public static class License
	{
		public static long TrialStartDate;
	}
}
