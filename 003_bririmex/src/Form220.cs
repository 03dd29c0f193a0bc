/*
 * Lets the user pick one row from a database list for a given product code, with a category tree
 * that filters the list, and passes the pick back through Form210's static fields. The caller sets
 * the item type, product code and current pick with EditNo before the form loads. Form220_Load
 * fills the labels and selects the first tree node. Each tree selection turns the node's Name into
 * an SQL fragment in AddSql and rebuilds the list through Data_Set. Picking a row copies its
 * values into fields and labels and shows an image through Img_View, and OkB_Click writes the
 * fields to Form210 and closes the form.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace bririmex
{
	public class Form220 : System.Windows.Forms.Form
	{
		/// <summary>
		/// IComparer used as listView1's item sorter; it compares the text of one column without
		/// regard to case, and listView1_ColumnClick sets SortColumn and Order before each call to
		/// listView1.Sort().
		/// </summary>
		public class ListViewColumnSorter : System.Collections.IComparer
		{
			private int ColumnToSort;

			private System.Windows.Forms.SortOrder OrderOfSort;

			private System.Collections.CaseInsensitiveComparer ObjectCompare;

			public int SortColumn
			{
				get
				{
					return this.ColumnToSort;
				}
				set
				{
					this.ColumnToSort = value;
				}
			}

			public System.Windows.Forms.SortOrder Order
			{
				get
				{
					return this.OrderOfSort;
				}
				set
				{
					this.OrderOfSort = value;
				}
			}

			/// <summary>
			/// Starts on column 0 with Order None, so until a header is clicked Compare returns 0
			/// for every pair.
			/// </summary>
			public ListViewColumnSorter()
			{
				this.ColumnToSort = 0;
				this.OrderOfSort = System.Windows.Forms.SortOrder.None;
				this.ObjectCompare = new System.Collections.CaseInsensitiveComparer();
			}

			/// <summary>
			/// Both arguments must be ListViewItems with more than SortColumn subitems, or the cast
			/// or the index throws. Example: "abc" against "ABD" compares negative; Ascending
			/// returns it, Descending negates it so "ABD" sorts first, and None gives 0.
			/// </summary>
			public int Compare(object x, object y)
			{
				int num;
				System.Windows.Forms.ListViewItem listViewItem = (System.Windows.Forms.ListViewItem)x;
				System.Windows.Forms.ListViewItem listViewItem2 = (System.Windows.Forms.ListViewItem)y;
				num = this.ObjectCompare.Compare(listViewItem.SubItems[this.ColumnToSort].Text, listViewItem2.SubItems[this.ColumnToSort].Text);
				if (this.OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
				{
					return num;
				}
				if (this.OrderOfSort == System.Windows.Forms.SortOrder.Descending)
				{
					return -num;
				}
				return 0;
			}
		}

		public bririmex.Form210 pointer = null;

		private string _Code;

		/// <summary>
		/// Item type from EditNo; it goes to the queries and the image folder name, and the value 6
		/// skips reading the dimension columns.
		/// </summary>
		private int _itype;

		/// <summary>
		/// First-column text of the chosen row: set by EditNo, replaced on each row selection, and
		/// copied to Form210 by OkB_Click only when not empty.
		/// </summary>
		private string _Warifu;

		/// <summary>
		/// _Atsu, _Haba1, _Haba2 and _Nagasa hold the texts of subitems 2, 3, 7 and 4 of the chosen
		/// row.
		/// </summary>
		private string _Atsu;

		private string _Haba1;

		private string _Haba2;

		private string _Nagasa;

		private int _ViewBui = 0;

		private int _ViewType = 0;

		private int _ViewAtsu = 0;

		private int _ViewN = 0;

		/// <summary>
		/// Extra SQL condition built by treeView1_AfterSelect from the selected node and appended
		/// by data.JoubiDataTable in Data_Set; empty means no extra filter.
		/// </summary>
		private string AddSql = "";

		private Form220.ListViewColumnSorter lvwColumnSorter;

		private System.Windows.Forms.ListView listView1;

		private System.Windows.Forms.ColumnHeader columnHeader1;

		private System.Windows.Forms.ColumnHeader columnHeader2;

		private System.Windows.Forms.ColumnHeader columnHeader3;

		private System.Windows.Forms.ColumnHeader columnHeader4;

		private System.Windows.Forms.ColumnHeader columnHeader5;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label label15;

		private System.Windows.Forms.Label NameL;

		private System.Windows.Forms.Label CodeL;

		private System.Windows.Forms.Button button4;

		private System.Windows.Forms.Button OkB;

		private System.Windows.Forms.PictureBox pictureBox2;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label SunpouL;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label TypeL;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label WarifuL;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.ToolStripMenuItem anchorToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem anchorNoneToolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem anchorTopToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem anchorBottomToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem anchorLeftToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem anchorRightToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem dockToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem dockNoneToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem dockFillToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem dockTopToolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem dockBottomToolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem dockLeftToolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem dockRightToolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem flowBreakToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem moveToTopToolStripMenuItem;

		private System.Windows.Forms.TreeView treeView1;

		private System.Windows.Forms.ImageList imageList;

		private System.Windows.Forms.SplitContainer splitContainer1;

		private System.Windows.Forms.Button button1;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Must run before the form is shown, because Form220_Load and Data_Set read these fields.
		/// </summary>
		public void EditNo(int itype, string P_Code, string Warifu)
		{
			this._itype = itype;
			this._Code = P_Code;
			this._Warifu = Warifu;
		}

		/// <summary>
		/// The sorter is attached after InitializeComponent so listView1 exists; from then on every
		/// listView1.Sort() goes through lvwColumnSorter.
		/// </summary>
		public Form220()
		{
			this.InitializeComponent();
			this.lvwColumnSorter = new Form220.ListViewColumnSorter();
			this.listView1.ListViewItemSorter = this.lvwColumnSorter;
		}

		/// <summary>
		/// The list is filled only through treeView1_AfterSelect, so selecting the first root node
		/// here is what loads it. That node, Root00, gives the filter "AND view &lt; 5".
		/// </summary>
		private void Form220_Load(object sender, System.EventArgs e)
		{
			this.CodeL.Text = this._Code;
			this.NameL.Text = data.SeihinMei(this._itype.ToString(), this._Code);
			this.WarifuL.Text = this._Warifu;
			this.SunpouL.Text = "";
			this.TypeL.Text = "";
			this.treeView1.SelectedNode = this.treeView1.Nodes[0];
			this.treeView1.SelectedNode.ExpandAll();
		}

		/// <summary>
		/// Rebuilds listView1 from data.JoubiDataTable using the type, the converted code and
		/// AddSql. It then reselects the row whose first column matches _Warifu.
		/// </summary>
		private void Data_Set()
		{
			// The result of msystem.IsNumeric on the code, as a string, both chooses the tree
			// state below and is passed to the query.
			string text = msystem.IsNumeric(this._Code).ToString();
			DataTable dataTable = new DataTable();
			if (text == "2210")
			{
				this.treeView1.Enabled = true;
			}
			else
			{
				// Panel1MinSize is 0 in the designer, which lets the splitter collapse the tree
				// panel fully here.
				this.splitContainer1.SplitterDistance = 0;
				this.treeView1.Enabled = false;
			}
			dataTable = data.JoubiDataTable(this._itype, text, this.AddSql, null);
			int count = dataTable.Rows.Count;
			int count2 = dataTable.Columns.Count;
			// Clear drops the designer's five columns as well as the items, so the columns come
			// entirely from the DataTable.
			this.listView1.Clear();
			// Known column names are renamed to Japanese headers before each is added as a column;
			// any other name is shown unchanged.
			for (int i = 0; i < count2; i++)
			{
				if (dataTable.Columns[i].ColumnName == "Warifu")
				{
					dataTable.Columns[i].ColumnName = "割符";
				}
				if (dataTable.Columns[i].ColumnName == "Shurui")
				{
					dataTable.Columns[i].ColumnName = "種類";
				}
				if (dataTable.Columns[i].ColumnName == "Atsu")
				{
					dataTable.Columns[i].ColumnName = "厚";
				}
				if (dataTable.Columns[i].ColumnName == "Haba1")
				{
					dataTable.Columns[i].ColumnName = "巾①";
				}
				if (dataTable.Columns[i].ColumnName == "Haba2")
				{
					dataTable.Columns[i].ColumnName = "巾②";
				}
				if (dataTable.Columns[i].ColumnName == "Length")
				{
					dataTable.Columns[i].ColumnName = "長さ";
				}
				if (dataTable.Columns[i].ColumnName == "M3")
				{
					dataTable.Columns[i].ColumnName = "m3/枚";
				}
				if (dataTable.Columns[i].ColumnName == "Type")
				{
					dataTable.Columns[i].ColumnName = "タイプ";
				}
				if (dataTable.Columns[i].ColumnName == "Name")
				{
					dataTable.Columns[i].ColumnName = "名称";
				}
				if (dataTable.Columns[i].ColumnName == "Kigou")
				{
					dataTable.Columns[i].ColumnName = "記号";
				}
				if (dataTable.Columns[i].ColumnName == "Bikou")
				{
					dataTable.Columns[i].ColumnName = "備考";
				}
				this.listView1.Columns.Add(dataTable.Columns[i].ColumnName, 110, System.Windows.Forms.HorizontalAlignment.Left);
			}
			int num = 0;
			// Column 0 becomes the item text and columns 1 onward become subitems, so subitem
			// indexes match DataTable column indexes.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem(dataRow[0].ToString());
				for (int j = 1; j < count2; j++)
				{
					listViewItem.SubItems.Add(dataRow[j].ToString());
				}
				listViewItem.UseItemStyleForSubItems = false;
				this.listView1.Items.Add(listViewItem);
				num++;
			}
			// Width -1 sizes each column to its content; reading it back and adding 10 widens it
			// by 10 pixels.
			foreach (System.Windows.Forms.ColumnHeader columnHeader in this.listView1.Columns)
			{
				columnHeader.Width = -1;
				columnHeader.Width += 10;
			}
			// Only the first row whose first column equals _Warifu is used; num2 stays -1 when
			// none matches, and no row is then selected.
			int num2 = -1;
			for (int k = 0; k < this.listView1.Items.Count; k++)
			{
				if (this.listView1.Items[k].SubItems[0].Text == this._Warifu.ToString())
				{
					num2 = k;
					break;
				}
			}
			if (num2 >= 0)
			{
				this.listView1.Items[num2].Selected = true;
				// Dimensions are read only for types other than 6. The indexes assume the query
				// returns at least eight columns in this order; for example 50, 606 and 1820 show
				// as "50 x 606 x 1820".
				if (this._itype != 6)
				{
					this._Atsu = this.listView1.Items[num2].SubItems[2].Text;
					this._Haba1 = this.listView1.Items[num2].SubItems[3].Text;
					this._Haba2 = this.listView1.Items[num2].SubItems[7].Text;
					this._Nagasa = this.listView1.Items[num2].SubItems[4].Text;
					this.SunpouL.Text = this._Atsu + " x " + this._Haba1 + " x " + this._Nagasa;
					this.TypeL.Text = this.listView1.Items[num2].SubItems[6].Text;
					this.Img_View("", "", this.TypeL.Text);
				}
			}
		}

		/// <summary>
		/// OkB has no DialogResult, so the pick reaches the caller only through Form210's static
		/// fields.
		/// </summary>
		private void OkB_Click(object sender, System.EventArgs e)
		{
			// When no row was ever picked and _Warifu is empty, nothing is written and the form
			// just closes.
			if (this._Warifu != "")
			{
				Form210._Warifu = this._Warifu;
				if (this._itype != 6)
				{
					Form210._Atsu = this._Atsu;
					Form210._Haba1 = this._Haba1;
					Form210._Haba2 = this._Haba2;
					Form210._Nagasa = this._Nagasa;
				}
			}
			base.Close();
		}

		/// <summary>
		/// Clicking the sorted column again flips Ascending and Descending; clicking a different
		/// column sorts it ascending. Example: column 2, then 2, then 3 gives ascending,
		/// descending, ascending.
		/// </summary>
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if (e.Column == this.lvwColumnSorter.SortColumn)
			{
				if (this.lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
				{
					this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
				}
				else
				{
					this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
			}
			else
			{
				this.lvwColumnSorter.SortColumn = e.Column;
				this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
			}
			this.listView1.Sort();
		}

		/// <summary>
		/// Only Ftype builds the shown image path; with an empty Ftype, or when the file is
		/// missing, the picture box keeps its current image.
		/// </summary>
		private void Img_View(string Warifu, string Meji, string Ftype)
		{
			string text = ""; string text2 = "";
			text = System.Windows.Forms.Application.StartupPath + "\\images\\warifu\\" + Warifu + ".jpg";
			if (Ftype.Length > 0)
			{
				// A trailing "S" or "M" is dropped, so "MA-X1010S" and "MA-X1010" load the same
				// file, StartupPath\images\{type}fashion\MA-X1010.jpg.
				if (Ftype.Substring(Ftype.Length - 1, 1) == "S" || Ftype.Substring(Ftype.Length - 1, 1) == "M")
				{
					Ftype = Ftype.Substring(0, Ftype.Length - 1);
				}
				text2 = System.Windows.Forms.Application.StartupPath + "\\images\\" + this._itype.ToString() + "fashion\\" + Ftype + ".jpg";
				if (System.IO.File.Exists(text2))
				{
					// The old image is disposed before the new one is assigned, so its file handle
					// and memory are freed on each change.
					pictureBox2.Image?.Dispose();
					pictureBox2.Image = System.Drawing.Image.FromFile(text2.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				}
			}
		}

		/// <summary>
		/// Runs when any row's selection changes, including the selection Data_Set sets; it reads
		/// FocusedItem rather than the item in the event arguments.
		/// </summary>
		private void listView1_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
		{
			// Deselecting the last row leaves the fields and labels at the previous pick.
			if (this.listView1.SelectedItems.Count == 0)
			{
				return;
			}

			// Any exception, such as a row with too few subitems, is swallowed, leaving whatever
			// fields were already assigned.
			try
			{
				if (listView1.FocusedItem != null)
				{
					System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)sender;
					this._Warifu = listView.FocusedItem.Text;
					this.WarifuL.Text = this._Warifu;
					if (this._itype != 6)
					{
						this._Atsu = listView.FocusedItem.SubItems[2].Text;
						this._Haba1 = listView.FocusedItem.SubItems[3].Text;
						this._Haba2 = listView.FocusedItem.SubItems[7].Text;
						this._Nagasa = listView.FocusedItem.SubItems[4].Text;
						this.SunpouL.Text = this._Atsu + " x " + this._Haba1 + " x " + this._Nagasa;
						this.TypeL.Text = listView.FocusedItem.SubItems[6].Text;
					}
				}
				// Runs for type 6 as well, with whatever text TypeL holds.
				this.Img_View("", "", this.TypeL.Text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shared Click handler for the five anchor items; it shows the IndexOf result for the
		/// clicked item within contextMenuStrip1's top-level Items, and IndexOf gives -1 for an
		/// item not in that collection.
		/// </summary>
		private void anchorNoneToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
			System.Windows.Forms.MessageBox.Show(this.contextMenuStrip1.Items.IndexOf(toolStripMenuItem).ToString());
		}

		/// <summary>
		/// Each time the menu opens, the "None" anchor item is checked again.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			System.Windows.Forms.ContextMenuStrip contextMenuStrip = (System.Windows.Forms.ContextMenuStrip)sender;
			this.anchorNoneToolStripMenuItem1.Checked = true;
		}

		/// <summary>
		/// Maps the selected node's Name to an AddSql fragment and reloads the list. Names are
		/// distinct, so at most one branch of the separate if-chains matches; an unmatched name
		/// leaves AddSql empty. Example: "0011V120" gives "AND DDD_V = 1 AND t12 = 1 AND view &lt;
		/// 5".
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.treeView1.SelectedNode.ExpandAll();
			// Reset first, so a node with no mapping never keeps the previous node's filter.
			this.AddSql = "";
			if (this.treeView1.SelectedNode != null)
			{
				if (this.treeView1.SelectedNode.Name == "Root00")
				{
					this.AddSql = "AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "Root01")
				{
					this.AddSql = "AND view = 5";
				}
				else if (this.treeView1.SelectedNode.Name == "Root02")
				{
					this.AddSql = "AND view = 99";
				}
				if (this.treeView1.SelectedNode.Name == "0011V")
				{
					this.AddSql = "AND DDD_V = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011H")
				{
					this.AddSql = "AND DDD_H = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011V100")
				{
					this.AddSql = "AND DDD_V = 1 AND t10 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011V120")
				{
					this.AddSql = "AND DDD_V = 1 AND t12 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011V150")
				{
					this.AddSql = "AND DDD_V = 1 AND t15 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011H100")
				{
					this.AddSql = "AND DDD_H = 1 AND t10 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011H120")
				{
					this.AddSql = "AND DDD_H = 1 AND t12 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0011H150")
				{
					this.AddSql = "AND DDD_H = 1 AND t15 = 1 AND view < 5";
				}
				if (this.treeView1.SelectedNode.Name == "0021V")
				{
					this.AddSql = "AND PA_V = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021H")
				{
					this.AddSql = "AND PA_H = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021V100")
				{
					this.AddSql = "AND PA_V = 1 AND t10 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021V120")
				{
					this.AddSql = "AND PA_V = 1 AND t12 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021V150")
				{
					this.AddSql = "AND PA_V = 1 AND t15 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021H100")
				{
					this.AddSql = "AND PA_H = 1 AND t10 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021H120")
				{
					this.AddSql = "AND PA_H = 1 AND t12 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0021H150")
				{
					this.AddSql = "AND PA_H = 1 AND t15 = 1 AND view < 5";
				}
				if (this.treeView1.SelectedNode.Name == "0061")
				{
					this.AddSql = "AND BS = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0061B100")
				{
					this.AddSql = "AND BS = 1 AND t10 = 1 AND view < 5";
				}
				else if (this.treeView1.SelectedNode.Name == "0061B120")
				{
					this.AddSql = "AND BS = 1 AND t12 = 1 AND view < 5";
				}
				if (this.treeView1.SelectedNode.Name == "0019")
				{
					this.AddSql = "AND DEMADO = 1 AND view < 5";
				}
				// Data_Set runs even when AddSql stayed empty, so the list then shows rows without
				// an extra filter.
				this.Data_Set();
			}
		}

		/// <summary>
		/// Opens a fixed PDF under msystem.ProgramFilesx86() only if the file exists; any failure
		/// starting it is ignored.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			string text = msystem.ProgramFilesx86() + "\\BELROVIK\\panel\\PDFデータ\\注文書\\00\u3000自動混載金物\u3000リスト.pdf";
			try
			{
				if (System.IO.File.Exists(text))
				{
					msystem.ProcessStart(text, "");
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// components holds the context menu and image list, so disposing it frees them along with
		/// the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and the category tree. The node Names set here are the exact keys
		/// treeView1_AfterSelect compares, so renaming a node breaks its filter. It also wires
		/// Load, ColumnClick, ItemSelectionChanged, AfterSelect and the button handlers, and gives
		/// the cancel button DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode = new System.Windows.Forms.TreeNode("100厚(120FA)");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("120厚(150FA)");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("150厚");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("DDD/DS/SG(たて壁)", new System.Windows.Forms.TreeNode[]
			{
				treeNode,
				treeNode2,
				treeNode3
			});
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("100厚(120FA)");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("120厚(150FA)");
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("150厚");
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("DDD/DS/SG(よこ壁)", new System.Windows.Forms.TreeNode[]
			{
				treeNode5,
				treeNode6,
				treeNode7
			});
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("100厚(120FA)");
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("120厚(150FA)");
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("150厚");
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("PA(たて壁)", new System.Windows.Forms.TreeNode[]
			{
				treeNode9,
				treeNode10,
				treeNode11
			});
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("100厚(120FA)");
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("120厚(150FA)");
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("150厚");
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("PA(よこ壁)", new System.Windows.Forms.TreeNode[]
			{
				treeNode13,
				treeNode14,
				treeNode15
			});
			System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("BS");
			System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("出窓");
			System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("パネル種類別", new System.Windows.Forms.TreeNode[]
			{
				treeNode4,
				treeNode8,
				treeNode12,
				treeNode16,
				treeNode17,
				treeNode18
			});
			System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("その他(コーナー・他)");
			System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("旧金物");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form220));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.anchorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anchorNoneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.anchorTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anchorBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anchorLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anchorRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dockNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dockFillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dockTopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dockBottomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dockLeftToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dockRightToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.flowBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveToTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label5 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.NameL = new System.Windows.Forms.Label();
			this.CodeL = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.OkB = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SunpouL = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TypeL = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.WarifuL = new System.Windows.Forms.Label();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.button1 = new System.Windows.Forms.Button();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5
			});
			this.listView1.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(3, 3);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(746, 407);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 2;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
			this.columnHeader1.Text = "種類";
			this.columnHeader1.Width = 99;
			this.columnHeader2.Text = "寸法";
			this.columnHeader2.Width = 240;
			this.columnHeader3.Text = "ｍ3/枚";
			this.columnHeader3.Width = 160;
			this.columnHeader4.Text = "タイプ";
			this.columnHeader4.Width = 160;
			this.columnHeader5.Text = "割符";
			this.columnHeader5.Width = 100;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.anchorToolStripMenuItem,
				this.dockToolStripMenuItem,
				this.flowBreakToolStripMenuItem,
				this.moveToTopToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(140, 92);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.anchorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.anchorNoneToolStripMenuItem1,
				this.anchorTopToolStripMenuItem,
				this.anchorBottomToolStripMenuItem,
				this.anchorLeftToolStripMenuItem,
				this.anchorRightToolStripMenuItem
			});
			this.anchorToolStripMenuItem.Name = "anchorToolStripMenuItem";
			this.anchorToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.anchorToolStripMenuItem.Text = "Anchor";
			this.anchorNoneToolStripMenuItem1.Name = "anchorNoneToolStripMenuItem1";
			this.anchorNoneToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
			this.anchorNoneToolStripMenuItem1.Text = "None";
			this.anchorNoneToolStripMenuItem1.Click += new System.EventHandler(this.anchorNoneToolStripMenuItem_Click);
			this.anchorTopToolStripMenuItem.Name = "anchorTopToolStripMenuItem";
			this.anchorTopToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.anchorTopToolStripMenuItem.Text = "Top";
			this.anchorTopToolStripMenuItem.Click += new System.EventHandler(this.anchorNoneToolStripMenuItem_Click);
			this.anchorBottomToolStripMenuItem.Name = "anchorBottomToolStripMenuItem";
			this.anchorBottomToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.anchorBottomToolStripMenuItem.Text = "Bottom";
			this.anchorBottomToolStripMenuItem.Click += new System.EventHandler(this.anchorNoneToolStripMenuItem_Click);
			this.anchorLeftToolStripMenuItem.Name = "anchorLeftToolStripMenuItem";
			this.anchorLeftToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.anchorLeftToolStripMenuItem.Text = "Left";
			this.anchorLeftToolStripMenuItem.Click += new System.EventHandler(this.anchorNoneToolStripMenuItem_Click);
			this.anchorRightToolStripMenuItem.Name = "anchorRightToolStripMenuItem";
			this.anchorRightToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.anchorRightToolStripMenuItem.Text = "Right";
			this.anchorRightToolStripMenuItem.Click += new System.EventHandler(this.anchorNoneToolStripMenuItem_Click);
			this.dockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.dockNoneToolStripMenuItem,
				this.dockFillToolStripMenuItem,
				this.dockTopToolStripMenuItem1,
				this.dockBottomToolStripMenuItem1,
				this.dockLeftToolStripMenuItem1,
				this.dockRightToolStripMenuItem1
			});
			this.dockToolStripMenuItem.Name = "dockToolStripMenuItem";
			this.dockToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.dockToolStripMenuItem.Text = "Dock";
			this.dockNoneToolStripMenuItem.Name = "dockNoneToolStripMenuItem";
			this.dockNoneToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.dockNoneToolStripMenuItem.Text = "None";
			this.dockFillToolStripMenuItem.Name = "dockFillToolStripMenuItem";
			this.dockFillToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.dockFillToolStripMenuItem.Text = "Fill";
			this.dockTopToolStripMenuItem1.Name = "dockTopToolStripMenuItem1";
			this.dockTopToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
			this.dockTopToolStripMenuItem1.Text = "Top";
			this.dockBottomToolStripMenuItem1.Name = "dockBottomToolStripMenuItem1";
			this.dockBottomToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
			this.dockBottomToolStripMenuItem1.Text = "Bottom";
			this.dockLeftToolStripMenuItem1.Name = "dockLeftToolStripMenuItem1";
			this.dockLeftToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
			this.dockLeftToolStripMenuItem1.Text = "Left";
			this.dockRightToolStripMenuItem1.Name = "dockRightToolStripMenuItem1";
			this.dockRightToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
			this.dockRightToolStripMenuItem1.Text = "Right";
			this.flowBreakToolStripMenuItem.Name = "flowBreakToolStripMenuItem";
			this.flowBreakToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.flowBreakToolStripMenuItem.Text = "FlowBreak";
			this.moveToTopToolStripMenuItem.Name = "moveToTopToolStripMenuItem";
			this.moveToTopToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.moveToTopToolStripMenuItem.Text = "Move to top";
			this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(29, 431);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(84, 16);
			this.label5.TabIndex = 30;
			this.label5.Text = "製品コード：";
			this.label15.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label15.ForeColor = System.Drawing.Color.Red;
			this.label15.Location = new System.Drawing.Point(29, 468);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(85, 15);
			this.label15.TabIndex = 29;
			this.label15.Text = "製品(種類)：";
			this.NameL.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.NameL.AutoSize = true;
			this.NameL.Font = new System.Drawing.Font("MS UI Gothic", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.NameL.ForeColor = System.Drawing.Color.Green;
			this.NameL.Location = new System.Drawing.Point(120, 465);
			this.NameL.Name = "NameL";
			this.NameL.Size = new System.Drawing.Size(108, 19);
			this.NameL.TabIndex = 32;
			this.NameL.Text = "製品グループ";
			this.CodeL.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CodeL.AutoSize = true;
			this.CodeL.Font = new System.Drawing.Font("MS UI Gothic", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.CodeL.ForeColor = System.Drawing.Color.Green;
			this.CodeL.Location = new System.Drawing.Point(120, 429);
			this.CodeL.Name = "CodeL";
			this.CodeL.Size = new System.Drawing.Size(49, 19);
			this.CodeL.TabIndex = 31;
			this.CodeL.Text = "1234";
			this.button4.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button4.Location = new System.Drawing.Point(889, 566);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(107, 44);
			this.button4.TabIndex = 52;
			this.button4.Text = "キャンセル";
			this.button4.UseVisualStyleBackColor = true;
			this.OkB.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.OkB.Location = new System.Drawing.Point(766, 566);
			this.OkB.Name = "OkB";
			this.OkB.Size = new System.Drawing.Size(107, 44);
			this.OkB.TabIndex = 51;
			this.OkB.Text = "確定";
			this.OkB.UseVisualStyleBackColor = true;
			this.OkB.Click += new System.EventHandler(this.OkB_Click);
			this.pictureBox2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.pictureBox2.Location = new System.Drawing.Point(313, 422);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(205, 207);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 53;
			this.pictureBox2.TabStop = false;
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(28, 539);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 15);
			this.label1.TabIndex = 29;
			this.label1.Text = "寸法（mm）：";
			this.SunpouL.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.SunpouL.AutoSize = true;
			this.SunpouL.Font = new System.Drawing.Font("MS UI Gothic", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.SunpouL.ForeColor = System.Drawing.Color.Green;
			this.SunpouL.Location = new System.Drawing.Point(120, 536);
			this.SunpouL.Name = "SunpouL";
			this.SunpouL.Size = new System.Drawing.Size(145, 19);
			this.SunpouL.TabIndex = 32;
			this.SunpouL.Text = "50 X 606 X 1820";
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(28, 579);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 15);
			this.label3.TabIndex = 29;
			this.label3.Text = "ﾌｧｯｼｮﾝﾀｲﾌﾟ：";
			this.TypeL.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.TypeL.AutoSize = true;
			this.TypeL.Font = new System.Drawing.Font("MS UI Gothic", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.TypeL.ForeColor = System.Drawing.Color.Green;
			this.TypeL.Location = new System.Drawing.Point(120, 576);
			this.TypeL.Name = "TypeL";
			this.TypeL.Size = new System.Drawing.Size(96, 19);
			this.TypeL.TabIndex = 32;
			this.TypeL.Text = "MA-X1010";
			this.label6.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(29, 505);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 15);
			this.label6.TabIndex = 29;
			this.label6.Text = "割符：";
			this.WarifuL.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.WarifuL.AutoSize = true;
			this.WarifuL.Font = new System.Drawing.Font("MS UI Gothic", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.WarifuL.ForeColor = System.Drawing.Color.Green;
			this.WarifuL.Location = new System.Drawing.Point(120, 502);
			this.WarifuL.Name = "WarifuL";
			this.WarifuL.Size = new System.Drawing.Size(65, 19);
			this.WarifuL.TabIndex = 32;
			this.WarifuL.Text = "WA010";
			this.treeView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.treeView1.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList;
			this.treeView1.Location = new System.Drawing.Point(3, 3);
			this.treeView1.Name = "treeView1";
			treeNode.ImageIndex = 2;
			treeNode.Name = "0011V100";
			treeNode.Text = "100厚(120FA)";
			treeNode2.ImageIndex = 2;
			treeNode2.Name = "0011V120";
			treeNode2.Text = "120厚(150FA)";
			treeNode3.ImageIndex = 2;
			treeNode3.Name = "0011V150";
			treeNode3.Text = "150厚";
			treeNode4.ImageIndex = 2;
			treeNode4.Name = "0011V";
			treeNode4.Text = "DDD/DS/SG(たて壁)";
			treeNode5.ImageIndex = 2;
			treeNode5.Name = "0011H100";
			treeNode5.Text = "100厚(120FA)";
			treeNode6.ImageIndex = 2;
			treeNode6.Name = "0011H120";
			treeNode6.Text = "120厚(150FA)";
			treeNode7.ImageIndex = 2;
			treeNode7.Name = "0011H150";
			treeNode7.Text = "150厚";
			treeNode8.ImageIndex = 2;
			treeNode8.Name = "0011H";
			treeNode8.Text = "DDD/DS/SG(よこ壁)";
			treeNode9.ImageIndex = 2;
			treeNode9.Name = "0021V100";
			treeNode9.Text = "100厚(120FA)";
			treeNode10.ImageIndex = 2;
			treeNode10.Name = "0021V120";
			treeNode10.Text = "120厚(150FA)";
			treeNode11.ImageIndex = 2;
			treeNode11.Name = "0021V150";
			treeNode11.Text = "150厚";
			treeNode12.ImageIndex = 2;
			treeNode12.Name = "0021V";
			treeNode12.Text = "PA(たて壁)";
			treeNode13.ImageIndex = 2;
			treeNode13.Name = "0021H100";
			treeNode13.Text = "100厚(120FA)";
			treeNode14.ImageIndex = 2;
			treeNode14.Name = "0021H120";
			treeNode14.Text = "120厚(150FA)";
			treeNode15.ImageIndex = 2;
			treeNode15.Name = "0021H150";
			treeNode15.Text = "150厚";
			treeNode16.ImageIndex = 2;
			treeNode16.Name = "0021H";
			treeNode16.Text = "PA(よこ壁)";
			treeNode17.ImageIndex = 2;
			treeNode17.Name = "0061";
			treeNode17.Text = "BS";
			treeNode18.ImageIndex = 2;
			treeNode18.Name = "0019";
			treeNode18.Text = "出窓";
			treeNode19.ImageIndex = 1;
			treeNode19.Name = "Root00";
			treeNode19.Text = "パネル種類別";
			treeNode20.Name = "Root01";
			treeNode20.Text = "その他(コーナー・他)";
			treeNode21.Name = "Root02";
			treeNode21.Text = "旧金物";
			this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[]
			{
				treeNode19,
				treeNode20,
				treeNode21
			});
			this.treeView1.SelectedImageKey = "BookOpen";
			this.treeView1.Size = new System.Drawing.Size(244, 407);
			this.treeView1.TabIndex = 54;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Help");
			this.imageList.Images.SetKeyName(1, "BookStack");
			this.imageList.Images.SetKeyName(2, "BookClosed");
			this.imageList.Images.SetKeyName(3, "BookOpen");
			this.imageList.Images.SetKeyName(4, "Item");
			this.imageList.Images.SetKeyName(5, "Run");
			this.splitContainer1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.treeView1);
			this.splitContainer1.Panel1MinSize = 0;
			this.splitContainer1.Panel2.Controls.Add(this.listView1);
			this.splitContainer1.Size = new System.Drawing.Size(1006, 416);
			this.splitContainer1.SplitterDistance = 250;
			this.splitContainer1.TabIndex = 55;
			this.button1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button1.Location = new System.Drawing.Point(763, 440);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(233, 44);
			this.button1.TabIndex = 51;
			this.button1.Text = "自動混載金物リスト";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 632);
			base.Controls.Add(this.pictureBox2);
			base.Controls.Add(this.splitContainer1);
			base.Controls.Add(this.button4);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.OkB);
			base.Controls.Add(this.TypeL);
			base.Controls.Add(this.SunpouL);
			base.Controls.Add(this.WarifuL);
			base.Controls.Add(this.NameL);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.CodeL);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label15);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "Form220";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "規格品選択";
			base.Load += new System.EventHandler(this.Form220_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
