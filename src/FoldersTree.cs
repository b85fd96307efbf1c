/*
 * Shows a folder tree whose nodes are filled in only when expanded. On the first Load it builds
 * three top-level nodes from shell special folders: Documents, Drives (kept as DesktopNode, whose
 * children are the logical drives) and Network. Each node's Tag holds either one path segment or a
 * special folder's resolved path, and GetPath joins these into a full path. Nodes that may have
 * subfolders get an empty child so a "+" shows. Expanding swaps that child for real subfolders or
 * merges the existing children with the disk. Selecting a node raises OnPathSelected, and icons
 * are shared through iconIndexTable.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Graph_Magics
{
public class FoldersTree : System.Windows.Forms.UserControl
{
  private System.Windows.Forms.TreeView tree;
  private System.Windows.Forms.ImageList imageList1;
  /// <summary>
  /// Required designer variable.
  /// </summary>

  private System.ComponentModel.IContainer components;
  /// <summary>
  /// Receives the full path of the selected node, which GetPath always ends with the directory
  /// separator.
  /// </summary>
  public delegate void PathSelected(string Path);
  public event FoldersTree.PathSelected OnPathSelected;

  private System.Windows.Forms.ImageList systemImages;
  /// <summary>
  /// Scratch slot that receives the shell info filled in by each AddIconToList call.
  /// </summary>
  private Graph_Magics.FolderTree.SHFILEINFO shInfo = new FolderTree.SHFILEINFO(true);
  /// <summary>
  /// The Drives node: its children are drive nodes tagged like "C:", and GetPath stops climbing
  /// when it reaches it.
  /// </summary>
  private System.Windows.Forms.TreeNode DesktopNode;
  /// <summary>
  /// Maps a shell system icon index to its position in systemImages, so folders with the same icon
  /// share one image.
  /// </summary>
  private Hashtable iconIndexTable = new Hashtable();
  /// <summary>
  /// Set while RenameCurNode moves the selected node, so the expand and select handlers do nothing
  /// during that move.
  /// </summary>
  private bool nolisting = false;

  public FoldersTree()
  {
    // This call is required by the Windows.Forms Designer.
    InitializeComponent();       
  }

  protected override void Dispose( bool disposing )
  {
    if (disposing)
      if (components != null) 
        components.Dispose();    

    base.Dispose( disposing );
  }

  #region Component Designer generated code
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.tree = new System.Windows.Forms.TreeView();
    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
    this.SuspendLayout();
    // 
    // tree
    // 
    this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tree.ImageIndex = -1;
    this.tree.Name = "tree";
    this.tree.SelectedImageIndex = -1;
    this.tree.Size = new System.Drawing.Size(416, 392);
    this.tree.TabIndex = 0;
    this.tree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_MouseUp);
    this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
    this.tree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tree_BeforeExpand);
    // 
    // imageList1
    // 
    this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
    this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
    this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
    // 
    // FoldersTree
    // 
    this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                this.tree});
    this.Name = "FoldersTree";
    this.Size = new System.Drawing.Size(416, 392);
    this.Load += new System.EventHandler(this.FoldersTree_Load);
    this.ResumeLayout(false);
    
  }
  #endregion

  /// <summary>
  /// Builds a path by joining Tag values up to, but not including, DesktopNode, and always ends it
  /// with the directory separator. A drive node tagged "C:" gives "C:\"; the root "/", tagged "",
  /// gives "/".
  /// </summary>
  private string GetPath(TreeNode Node)
  {
    // Placeholder children carry no Tag, so they map to an empty path.
    if (Node.Tag == null) return "";
    string path = Node.Tag.ToString();
    // A special folder's Tag is already a full path, so the climb ends at a top-level node (Parent
    // null) as well as at DesktopNode.
    while ((Node.Parent != null) && (Node.Parent != DesktopNode))
    {
      Node = Node.Parent;
      path = Node.Tag + Path.DirectorySeparatorChar.ToString() + path;
    } 
    return path + Path.DirectorySeparatorChar;
  }

  private void AddDummyNode(string path, TreeNode Node)
  {
    // Adds a dummy child tree node in order to have a "+"-sign 
    // left from the node if appropriate (the dummy child node 
    // is removed when appropriate drives are expanded)
    try
    {
      int subdirs = 0;
      
      // The A: drive and an empty (virtual) path are not listed, so they count as having no
      // subfolders.
      if ((string.Compare(path, "A:\\", true) != 0) && (path != ""))
        subdirs = Directory.GetDirectories(path).Length;

      // While DesktopNode is still null during AddFoldersTree, a top-level node (Parent null) also
      // passes this test and always gets a placeholder. If listing throws, for example on an
      // unreadable folder, the catch leaves the node with no "+".
      bool IsTopLevelFolderNode = (Node.Parent == DesktopNode);
      if ((Node.Tag == null) || IsTopLevelFolderNode || (subdirs > 0))
      {
        TreeNode dummyNode = new TreeNode();
        Node.Nodes.Add(dummyNode); 
      }
    }
    catch {}
  }

  /// <summary>
  /// A single tagless child is only the placeholder from AddDummyNode, so true means real
  /// subfolders were loaded before.
  /// </summary>
  private bool NodeCanBeExpanded(TreeNode Node)
  {
    // Returns true if the node has already been expanded 
    // or it should be expandable, false if not
    if ((Node.Nodes.Count == 0) || ((Node.Nodes.Count == 1) && (Node.Nodes[0].Tag == null)))
      return false;
    else
      return true;
  }

  private void AddSubDirs(string path, TreeNode Node)
  {
    // Adds the subfolders of the given folder to the parent node of 
    // the directory and also add their subfolders as dummy nodes
    try
    {
      // Under DesktopNode the listing is the logical drives, such as "C:\", and the path argument
      // is ignored.
      bool isDesktopNode = (Node == DesktopNode);
      string[] arrSubDirs;
      if (isDesktopNode)
        // The drives are the top-level folders
        arrSubDirs = Directory.GetLogicalDrives();
      else
        arrSubDirs = Directory.GetDirectories(path);
      
      // Sorting matters because RepopulateTree later merges this order with a fresh listing using
      // case-insensitive comparison.
      Array.Sort(arrSubDirs);

      for (int i = 0; i < arrSubDirs.Length; i++)
        AddTreeNode(arrSubDirs[i], Node.Nodes, -1, isDesktopNode);
    }
    catch {}
  }

  /// <summary>
  /// Merges the current children, in sorted order, with a sorted listing from disk. For children
  /// [A, C, D] and disk [A, B, D]: A matches; C is greater than B, so B is inserted; C is then less
  /// than D, so C is removed; D matches.
  /// </summary>
  private void RepopulateTree(string path, TreeNode Node)
  {
    // Repopulates the given tree node
    // (invokes dummy child node removing and subdirectory adding)
    bool isDesktopNode = (Node == DesktopNode);
    // A folder that no longer exists loses all its children and is not listed.
    if (!isDesktopNode && !Directory.Exists(path))
    {
      Node.Nodes.Clear();
      return;
    }

    try
    {
      string[] arrSubDirs;
      if (isDesktopNode)
        // The drives are the top-level folders
        arrSubDirs = Directory.GetLogicalDrives();
      else
        arrSubDirs = Directory.GetDirectories(path);

      int cmprez; 
      int i, nodeIndex = 0, nodeCount = 0;
      
      Array.Sort(arrSubDirs);
      
      nodeCount = Node.Nodes.Count;
      string fpath, subdir;
      for(int j=0; j<arrSubDirs.Length; j++)
      {
        fpath = arrSubDirs[j];
        // A drive entry such as "C:\" drops its trailing separator to give the node name "C:".
        if (isDesktopNode)
          subdir = fpath.Substring(0, fpath.Length - 1);
        else
          subdir = Path.GetFileName(fpath);
        // A root with no drive letter ("/") is named as itself.
        if (subdir.Length == 0) subdir = fpath;

        // Repeats while the current child sorts before the disk entry, removing each child that is
        // no longer on disk, then inserts or matches the entry.
        do 
        {

        if (nodeIndex < nodeCount) 
          cmprez = string.Compare(Node.Nodes[nodeIndex].Text, subdir, true);
        else 
          cmprez = 1; 
        if (cmprez == 0) 
        { 
          nodeIndex ++;
        } 
        else if (cmprez > 0) 
        { 
          TreeNode newNode = new TreeNode(); 
          newNode.Text = subdir;
          newNode.Tag = subdir;
          newNode.ImageIndex = AddIconToList(fpath, false, out shInfo, IntPtr.Zero);
          newNode.SelectedImageIndex = AddIconToList(fpath, true, out shInfo, IntPtr.Zero);
          Node.Nodes.Insert(nodeIndex, newNode);
          AddDummyNode(fpath, newNode);
          nodeIndex ++; 
          nodeCount ++;
        } 
        else
        {
          // Removing shifts the next child into nodeIndex, so the index stays the same and only
          // the count drops.
          Node.Nodes.RemoveAt(nodeIndex);
          nodeCount --;
        }
        } while (cmprez < 0);   
      }

      cmprez = nodeIndex;
      // Removes every child left after the last disk entry; each RemoveAt at the same index takes
      // the next one.
      for (i=cmprez; i < nodeCount; i++) Node.Nodes.RemoveAt(cmprez);
    }
    catch {}
  }

  private TreeNode AddTreeNode(string path, TreeNodeCollection col, int specPIDL, bool isDesktopNode)
  {
    TreeNode NewNode = new TreeNode();
    // A negative specPIDL means a plain path; any other value is taken as a CSIDL number.
    if (specPIDL < 0)
    {
      NewNode.Text = (isDesktopNode) ? path.Substring(0,path.Length - 1) : Path.GetFileName(path);
      NewNode.Tag = NewNode.Text;
      // A root with no drive letter ("/") is named as itself; its empty Tag still gives its path.
      if (NewNode.Text.Length == 0) NewNode.Text = path;

      NewNode.ImageIndex = AddIconToList(path, false, out shInfo, IntPtr.Zero);
      NewNode.SelectedImageIndex = AddIconToList(path, true, out shInfo, IntPtr.Zero);
    }
    else
    {
      IntPtr pidl = FolderTree.SpecFolderPIDL((FolderTree.CSIDL)specPIDL);
      // No node is added when the shell cannot give the special folder.
      if (pidl == IntPtr.Zero) return null;
      NewNode.ImageIndex = AddIconToList(path, false, out shInfo, pidl);
      FolderTree.SHFILEINFO selInfo = new FolderTree.SHFILEINFO(true); 
      // The display name comes from this second call, because GetIcon with a PIDL also asks for
      // the display name.
      NewNode.SelectedImageIndex = AddIconToList(path, true, out selInfo, pidl);
      NewNode.Text = selInfo.szDisplayName;
      // For Network (0x0012) the Tag is resolved from a newly fetched PIDL. Otherwise SpecFolder
      // frees pidl, which is why both icon lookups come before it.
      if (specPIDL == 0x0012)
        NewNode.Tag = FolderTree.SpecFolder(FolderTree.CSIDL.CSIDL_DESKTOP, FolderTree.SpecFolderPIDL(FolderTree.CSIDL.CSIDL_NETWORK));  
      else
        NewNode.Tag = FolderTree.SpecFolder(FolderTree.CSIDL.CSIDL_DESKTOP, pidl);
    }
    col.Add(NewNode);
    // Special folders pass an empty path, so the resolved Tag path is used to probe for
    // subfolders. The node is added first, so AddDummyNode sees its parent.
    AddDummyNode((path.Length > 0) ? path : (string)NewNode.Tag, NewNode);
    return NewNode;
  }

  private void AddFoldersTree()
  {
    try
    {
      // 5 is CSIDL_PERSONAL; 0x0011 gives the Drives node, which becomes DesktopNode.
      AddTreeNode("", tree.Nodes, 5, true);
      DesktopNode = AddTreeNode("", tree.Nodes, 0x0011 /* Drives */, true);
      AddTreeNode("", tree.Nodes, 0x0012 /* Network neighbourhood */, true);
    }
    catch {}
  }

  private void FoldersTree_Load(object sender, System.EventArgs e)
  {
    // A later Load keeps the existing nodes and image list and only refreshes them against the
    // disk.
    if (systemImages != null)
    {
      RefreshTree(null, null);
      return; 
    }
    systemImages = new ImageList();
    tree.ImageList = systemImages;
    AddFoldersTree();
  }

  private void tree_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
  {
    if (nolisting) return;
    // A node whose children are already loaded is merged with the disk; otherwise the placeholder
    // is cleared and the subfolders are listed.
    if (NodeCanBeExpanded(e.Node))
    {
      RepopulateTree(GetPath(e.Node), e.Node);
    }
    else
    {
      e.Node.Nodes.Clear();
      AddSubDirs(GetPath(e.Node), e.Node);
    }
  }

  private void tree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
  {
    if (!nolisting)
    {
      string path = GetPath(e.Node); 
      // Top-level nodes are accepted even when their path is not a folder on disk.
      if ((e.Node.Parent == null) || Directory.Exists(path))
      {
        if (e.Node.Nodes.Count == 0)
          AddDummyNode(path, e.Node);
        // GetPath is called again, so the event receives the same path ending in the separator.
        if ((path.Length > 0) && (OnPathSelected != null)) OnPathSelected(GetPath(e.Node));
        return;
      }
      // A vanished folder is removed from the tree unless its parent is a top-level node.
      if (!tree.Nodes.Contains(e.Node.Parent)) e.Node.Remove();
    }
  }

  public int ExpandNew(string path)
  {
    try
    {
      TreeNode itm = tree.SelectedNode;
      string s = GetPath(itm);
      
      // Expects path to start with the selected node's path: with "C:\Data\" selected,
      // "C:\Data\New" leaves "New". Any exception, such as having no selected node, is swallowed
      // and 0 is still returned.
      path = path.Substring(s.Length);
      itm.Expand();
      // Calling the handler directly makes a merge pass over the already loaded children, so a
      // folder now on disk gets its node before the search below.
      tree_BeforeExpand(null, new TreeViewCancelEventArgs(itm, false, TreeViewAction.Expand));
      TreeNodeCollection childs = itm.Nodes;
      for (int i=0; i<childs.Count; i++)
      {
        if (string.Compare((string)childs[i].Tag, path, true) == 0)
        {
          tree.SelectedNode = childs[i];
          break;
        }
      }    
    }
    catch {}
    return 0;
  }
  
  /// <summary>
  /// Walks from DesktopNode one segment at a time: "C:\Data" is matched as "C:" and then "Data"
  /// against child Tags, ignoring case.
  /// </summary>
  public void ExpandTree(string path)
  {
    int i = 0, j = 0, k;
    TreeNode itm = DesktopNode;
    string s;
    TreeNodeCollection childs = tree.Nodes;

    tree_BeforeExpand(null, new TreeViewCancelEventArgs(itm, false, TreeViewAction.Expand));
    childs = itm.Nodes;
    if (path.Length == 0) return;
    // The added separator ends the last segment, so IndexOf always finds one.
    if (path[path.Length-1] != '\\') path += "\\";
    while (i < path.Length)
    {
      j = path.IndexOf("\\", i);
      s = path.Substring(i, j-i);
      i = j+1;
      j = 0;
      for (k=0; k<childs.Count; k++)
      {
        if (string.Compare((string)childs[k].Tag, s, true) == 0)
        {
            j = 1;
            break;
        }
      }
      // At the first segment with no matching child, the method returns and the selection stays as
      // it was.
      if (j == 1)
      {
        itm = childs[k];
        itm.Expand();
        childs = itm.Nodes;
      }
      else return;
    }
    tree.SelectedNode = itm;
  }

  /// <summary>
  /// Asks the shell for the small icon, using the PIDL when one is given and the path otherwise,
  /// and returns its index in systemImages. The shell info is also passed out to the caller.
  /// </summary>
  private int AddIconToList(string strPath, bool selected, out FolderTree.SHFILEINFO sh, IntPtr pidl)
  {
    FolderTree.SHFILEINFO sh1;
    if (pidl == IntPtr.Zero)
      sh1 = FolderTree.GetIcon(strPath, selected);
    else
      sh1 = FolderTree.GetIcon(pidl, selected);
    sh = sh1;
    // A new system icon index adds one image; a repeated one reuses the stored position. The shell
    // icon handle is destroyed on both branches.
    if (!iconIndexTable.ContainsKey(sh1.iIcon))
    {
      //Add icon to list
      systemImages.Images.Add(System.Drawing.Icon.FromHandle(sh1.hIcon));
      FolderTree.DestroyIcon(sh1.hIcon);
      iconIndexTable.Add(sh1.iIcon, systemImages.Images.Count-1);
      return systemImages.Images.Count-1;
    }
    FolderTree.DestroyIcon(sh1.hIcon);
    return (int)iconIndexTable[sh1.iIcon];
  }

  private void tree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
  {
  }

  /// <summary>
  /// Renames the selected node and moves it to its sorted place among its siblings.
  /// </summary>
  public void RenameCurNode(string newname)
  {
    nolisting = true;
    TreeNode n = tree.SelectedNode;
    try
    {
      n.Text = newname;
      int i;
      int cnt = n.Parent.Nodes.Count;
      // GetPath joins the Tags, so a folder below the top level is tagged with its new name.
      n.Tag = newname;
      // The sibling texts already include the new name. Sorting them and finding that name gives
      // the number of siblings that come before it. For [Alpha, Beta, Gamma] with Gamma renamed to
      // "Aardvark", the index is 0.
      string[] flds = new string[cnt];
      
      for (i=0; i<cnt; i++) flds[i] = n.Parent.Nodes[i].Text;
      Array.Sort(flds);

      for (i=0; i<cnt; i++) 
        if (string.Compare(flds[i], newname, true) == 0) 
        {
          cnt = i;
          break;
        }

      TreeNode tn = n.Parent;        
      tn.Nodes.Remove(n);
      tn.Nodes.Insert(cnt, n);
    }
    catch {}
    tree.SelectedNode = n;
    nolisting = false;
  }

  /// <summary>
  /// Refreshes the tree recursively. A null node starts from the top-level nodes with an empty
  /// path, and each level appends its Tag and a separator.
  /// </summary>
  public void RefreshTree(string path, TreeNode node)
  {
    TreeNodeCollection children;
    if (node == null)
    {
      path = "";
      children = this.tree.Nodes;
    }
    else
    {
      if (!NodeCanBeExpanded(node)) return;
      children = node.Nodes;
    }
    
    // With an empty path, or for DesktopNode, a child is kept without checking the disk. Otherwise
    // a missing folder is removed, and i-- keeps the next child from being skipped.
    for (int i=0; i<children.Count; i++)
      if ((path.Length == 0) || (children[i] == DesktopNode) || Directory.Exists(path+(string)children[i].Tag))
      {
        if (NodeCanBeExpanded(children[i]))
            RepopulateTree(path+children[i].Tag.ToString()+"\\", children[i]);
        if (children[i].IsExpanded)
            RefreshTree((children[i] == DesktopNode) ? "" : path+(string)children[i].Tag+"\\", children[i]);
      }
      else
        children[i--].Remove();
  }
}

}
