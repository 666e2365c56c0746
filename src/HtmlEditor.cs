/*
 * A Windows Forms control for editing HTML inside a hosted WebBrowser ActiveX control, with a
 * Janus toolbar docked above it. Setting HTML or STYLE stores the string and navigates to
 * about:blank. BeforeNavigate2 lets only that URL through, and DocumentComplete then writes style_
 * followed by html_ into the blank page. Editable switches the loaded document's designMode.
 * Toolbar clicks reach uiCommandManager1_CommandClick, which runs the matching MSHTML execCommand
 * on the current selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using mshtml;
using Janus.Windows.UI.CommandBars;


namespace EvnoRex.Controls
{
	public class HtmlEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Changed only through Dirty; nothing in this class sets it when the user edits.
		/// </summary>
		private bool dirty_;
		/// <summary>
		/// Cached copy of the last value given to Editable; the getter returns this rather than
		/// reading designMode back.
		/// </summary>
		private bool editable_ = false;
		/// <summary>
		/// Holds the 13 master commands; the toolbar entries are separate instances that share
		/// their Key strings.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
		private Janus.Windows.UI.CommandBars.UICommand cmdBold;
		private Janus.Windows.UI.CommandBars.UICommand cmdItalic;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader1;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader2;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader3;
		private Janus.Windows.UI.CommandBars.UICommand cmdList;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UICommandBar htmlToolbar;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader11;
		private Janus.Windows.UI.CommandBars.UICommand Separator1;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader21;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader31;
		private Janus.Windows.UI.CommandBars.UICommand cmdBold1;
		private Janus.Windows.UI.CommandBars.UICommand cmdItalic1;
		private Janus.Windows.UI.CommandBars.UICommand Separator2;
		private Janus.Windows.UI.CommandBars.UICommand cmdList1;
		private Janus.Windows.UI.CommandBars.UICommand cmdUnderline;
		private Janus.Windows.UI.CommandBars.UICommand cmdUnderline2;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private Janus.Windows.UI.CommandBars.UICommand cmdNormal;
		private Janus.Windows.UI.CommandBars.UICommand cmdNormal1;
		private Janus.Windows.UI.CommandBars.UICommand Separator5;
		private Janus.Windows.UI.CommandBars.UICommand cmdCut;
		private Janus.Windows.UI.CommandBars.UICommand cmdCopy;
		private Janus.Windows.UI.CommandBars.UICommand cmdPaste;
		private Janus.Windows.UI.CommandBars.UICommand cmdUndo;
		private Janus.Windows.UI.CommandBars.UICommand cmdRedo;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Markup waiting to be written on the next DocumentComplete; the HTML getter never returns
		/// it.
		/// </summary>
		private string html_;
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private Janus.Windows.UI.CommandBars.UICommand cmdCut2;
		private Janus.Windows.UI.CommandBars.UICommand cmdCopy2;
		private Janus.Windows.UI.CommandBars.UICommand cmdPaste2;
		private Janus.Windows.UI.CommandBars.UICommand Separator8;
		private Janus.Windows.UI.CommandBars.UICommand cmdUndo2;
		private Janus.Windows.UI.CommandBars.UICommand cmdRedo1;
		private Janus.Windows.UI.CommandBars.UICommand Separator9;
		private Janus.Windows.UI.CommandBars.UICommand cmdCut3;
		private Janus.Windows.UI.CommandBars.UICommand cmdCopy3;
		private Janus.Windows.UI.CommandBars.UICommand cmdPaste3;
		private Janus.Windows.UI.CommandBars.UICommand Separator10;
		private Janus.Windows.UI.CommandBars.UICommand cmdUndo3;
		private Janus.Windows.UI.CommandBars.UICommand cmdRedo2;
		private Janus.Windows.UI.CommandBars.UICommand cmdNormal3;
		private Janus.Windows.UI.CommandBars.UICommand Separator11;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader13;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader23;
		private Janus.Windows.UI.CommandBars.UICommand cmdHeader33;
		private Janus.Windows.UI.CommandBars.UICommand Separator12;
		private Janus.Windows.UI.CommandBars.UICommand cmdBold3;
		private Janus.Windows.UI.CommandBars.UICommand cmdItalic3;
		private Janus.Windows.UI.CommandBars.UICommand cmdUnderline3;
		private Janus.Windows.UI.CommandBars.UICommand Separator13;
		private Janus.Windows.UI.CommandBars.UICommand cmdList3;
		private Janus.Windows.UI.CommandBars.UICommand Separator14;
		private Janus.Windows.UI.CommandBars.UICommand cmdCut4;
		private Janus.Windows.UI.CommandBars.UICommand cmdCopy4;
		private Janus.Windows.UI.CommandBars.UICommand cmdPaste4;
		private Janus.Windows.UI.CommandBars.UICommand Separator15;
		private Janus.Windows.UI.CommandBars.UICommand cmdUndo4;
		private Janus.Windows.UI.CommandBars.UICommand cmdRedo3;
		private Janus.Windows.UI.CommandBars.UICommand cmdCut5;
		private Janus.Windows.UI.CommandBars.UICommand cmdCopy5;
		private Janus.Windows.UI.CommandBars.UICommand cmdPaste5;
		private Janus.Windows.UI.CommandBars.UICommand Separator16;
		private Janus.Windows.UI.CommandBars.UICommand cmdUndo5;
		private Janus.Windows.UI.CommandBars.UICommand cmdRedo4;

		/// <summary>
		/// Written verbatim ahead of html_ every time the blank page finishes loading.
		/// </summary>
		private string style_;
		private void axWebBrowser1_OnMouseUp(mshtml.IHTMLEventObj e)
		{
		}

		private bool axWebBrowser1_OnClick(mshtml.IHTMLEventObj e)
		{

			System.Windows.Forms.MessageBox.Show(e.ToString());
			return true;
		}

		private bool axWebBrowser1_OnContextMenu(mshtml.IHTMLEventObj e)
		{

			return true;
		}

		/// <summary>
		/// "On" lets the user type and format directly in the rendered page.
		/// </summary>
		public bool Editable
		{
			get
			{
				return editable_;
			}
			set
			{
				editable_ = value;
				// Needs a loaded document: if Document is null, the designMode assignment below
				// throws.
				HTMLDocumentClass doc = (HTMLDocumentClass) axWebBrowser1.Document;
				if (value)
				{
					doc.designMode = "On";
				}
				else
				{
					doc.designMode = "Off";
				}
			}
		}

		public string STYLE
		{
			get
			{
				return style_;
			}
			set
			{
				// html_ is kept, so the reload below rewrites both strings.
				style_ = value;
				axWebBrowser1.Navigate("about:blank");
			}
		}
				
		public string HTML
		{
			get
			{
				// Reads the live body, so the result includes the user's edits rather than the
				// stored html_.
				HTMLDocument doc = (HTMLDocument) axWebBrowser1.Document;
				HTMLBody body = (HTMLBody) doc.body;
				return body.innerHTML;
			}
			set
			{
				html_=value;
				// The content is not in place when this returns; it appears only once
				// DocumentComplete fires for this navigation.
				axWebBrowser1.Navigate("about:blank");
			}
		}

		public HtmlEditor()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// components owns uiCommandManager1, which was constructed with it, so that manager is
			// disposed here.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Wires CommandClick, BeforeNavigate2 and DocumentComplete, which carry all of the
		/// control's behaviour.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HtmlEditor));
			this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.htmlToolbar = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.cmdNormal1 = new Janus.Windows.UI.CommandBars.UICommand("cmdNormal");
			this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdHeader11 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader1");
			this.cmdHeader21 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader2");
			this.cmdHeader31 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader3");
			this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdBold1 = new Janus.Windows.UI.CommandBars.UICommand("cmdBold");
			this.cmdItalic1 = new Janus.Windows.UI.CommandBars.UICommand("cmdItalic");
			this.cmdUnderline2 = new Janus.Windows.UI.CommandBars.UICommand("cmdUnderline");
			this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdList1 = new Janus.Windows.UI.CommandBars.UICommand("cmdList");
			this.Separator9 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdCut3 = new Janus.Windows.UI.CommandBars.UICommand("cmdCut");
			this.cmdCopy3 = new Janus.Windows.UI.CommandBars.UICommand("cmdCopy");
			this.cmdPaste3 = new Janus.Windows.UI.CommandBars.UICommand("cmdPaste");
			this.Separator10 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdUndo3 = new Janus.Windows.UI.CommandBars.UICommand("cmdUndo");
			this.cmdRedo2 = new Janus.Windows.UI.CommandBars.UICommand("cmdRedo");
			this.cmdBold = new Janus.Windows.UI.CommandBars.UICommand("cmdBold");
			this.cmdItalic = new Janus.Windows.UI.CommandBars.UICommand("cmdItalic");
			this.cmdUnderline = new Janus.Windows.UI.CommandBars.UICommand("cmdUnderline");
			this.cmdHeader1 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader1");
			this.cmdHeader2 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader2");
			this.cmdHeader3 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader3");
			this.cmdList = new Janus.Windows.UI.CommandBars.UICommand("cmdList");
			this.cmdNormal = new Janus.Windows.UI.CommandBars.UICommand("cmdNormal");
			this.cmdCut = new Janus.Windows.UI.CommandBars.UICommand("cmdCut");
			this.cmdCopy = new Janus.Windows.UI.CommandBars.UICommand("cmdCopy");
			this.cmdPaste = new Janus.Windows.UI.CommandBars.UICommand("cmdPaste");
			this.cmdUndo = new Janus.Windows.UI.CommandBars.UICommand("cmdUndo");
			this.cmdRedo = new Janus.Windows.UI.CommandBars.UICommand("cmdRedo");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			this.cmdCut2 = new Janus.Windows.UI.CommandBars.UICommand("cmdCut");
			this.cmdCopy2 = new Janus.Windows.UI.CommandBars.UICommand("cmdCopy");
			this.cmdPaste2 = new Janus.Windows.UI.CommandBars.UICommand("cmdPaste");
			this.Separator8 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdUndo2 = new Janus.Windows.UI.CommandBars.UICommand("cmdUndo");
			this.cmdRedo1 = new Janus.Windows.UI.CommandBars.UICommand("cmdRedo");
			this.cmdNormal3 = new Janus.Windows.UI.CommandBars.UICommand("cmdNormal");
			this.Separator11 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdHeader13 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader1");
			this.cmdHeader23 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader2");
			this.cmdHeader33 = new Janus.Windows.UI.CommandBars.UICommand("cmdHeader3");
			this.Separator12 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdBold3 = new Janus.Windows.UI.CommandBars.UICommand("cmdBold");
			this.cmdItalic3 = new Janus.Windows.UI.CommandBars.UICommand("cmdItalic");
			this.cmdUnderline3 = new Janus.Windows.UI.CommandBars.UICommand("cmdUnderline");
			this.Separator13 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdList3 = new Janus.Windows.UI.CommandBars.UICommand("cmdList");
			this.Separator14 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdCut4 = new Janus.Windows.UI.CommandBars.UICommand("cmdCut");
			this.cmdCopy4 = new Janus.Windows.UI.CommandBars.UICommand("cmdCopy");
			this.cmdPaste4 = new Janus.Windows.UI.CommandBars.UICommand("cmdPaste");
			this.Separator15 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdUndo4 = new Janus.Windows.UI.CommandBars.UICommand("cmdUndo");
			this.cmdRedo3 = new Janus.Windows.UI.CommandBars.UICommand("cmdRedo");
			this.cmdCut5 = new Janus.Windows.UI.CommandBars.UICommand("cmdCut");
			this.cmdCopy5 = new Janus.Windows.UI.CommandBars.UICommand("cmdCopy");
			this.cmdPaste5 = new Janus.Windows.UI.CommandBars.UICommand("cmdPaste");
			this.Separator16 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.cmdUndo5 = new Janus.Windows.UI.CommandBars.UICommand("cmdUndo");
			this.cmdRedo4 = new Janus.Windows.UI.CommandBars.UICommand("cmdRedo");
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlToolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			this.SuspendLayout();
			// 
			// uiCommandManager1
			// 
			this.uiCommandManager1.BottomRebar = this.BottomRebar1;
			this.uiCommandManager1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
																											this.htmlToolbar});
			this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																									 this.cmdBold,
																									 this.cmdItalic,
																									 this.cmdUnderline,
																									 this.cmdHeader1,
																									 this.cmdHeader2,
																									 this.cmdHeader3,
																									 this.cmdList,
																									 this.cmdNormal,
																									 this.cmdCut,
																									 this.cmdCopy,
																									 this.cmdPaste,
																									 this.cmdUndo,
																									 this.cmdRedo});
			this.uiCommandManager1.ContainerControl = this;
			this.uiCommandManager1.Id = new System.Guid("bc8a2874-af28-4255-b05d-67ccd0bfa72e");
			this.uiCommandManager1.LeftRebar = this.LeftRebar1;
			this.uiCommandManager1.RightRebar = this.RightRebar1;
			this.uiCommandManager1.TopRebar = this.TopRebar1;
			this.uiCommandManager1.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManager1_CommandClick);
			// 
			// BottomRebar1
			// 
			this.BottomRebar1.CommandManager = this.uiCommandManager1;
			this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomRebar1.Location = new System.Drawing.Point(0, 376);
			this.BottomRebar1.Name = "BottomRebar1";
			this.BottomRebar1.Size = new System.Drawing.Size(504, 0);
			this.BottomRebar1.TabIndex = 0;
			// 
			// htmlToolbar
			// 
			this.htmlToolbar.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
			this.htmlToolbar.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
			this.htmlToolbar.AllowMerge = Janus.Windows.UI.InheritableBoolean.False;
			this.htmlToolbar.CommandManager = this.uiCommandManager1;
			this.htmlToolbar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																								this.cmdNormal1,
																								this.Separator5,
																								this.cmdHeader11,
																								this.cmdHeader21,
																								this.cmdHeader31,
																								this.Separator1,
																								this.cmdBold1,
																								this.cmdItalic1,
																								this.cmdUnderline2,
																								this.Separator2,
																								this.cmdList1,
																								this.Separator9,
																								this.cmdCut3,
																								this.cmdCopy3,
																								this.cmdPaste3,
																								this.Separator10,
																								this.cmdUndo3,
																								this.cmdRedo2});
			this.htmlToolbar.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
			this.htmlToolbar.FloatingLocation = new System.Drawing.Point(1148, 150);
			this.htmlToolbar.FloatingSize = new System.Drawing.Size(358, 22);
			this.htmlToolbar.Key = "htmlToolbar";
			this.htmlToolbar.Location = new System.Drawing.Point(0, 0);
			this.htmlToolbar.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
			this.htmlToolbar.Name = "htmlToolbar";
			this.htmlToolbar.RowIndex = 0;
			this.htmlToolbar.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
			this.htmlToolbar.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
			this.htmlToolbar.Size = new System.Drawing.Size(318, 26);
			this.htmlToolbar.TabIndex = 1;
			this.htmlToolbar.Text = "htmlToolbar";
			// 
			// cmdNormal1
			// 
			this.cmdNormal1.Key = "cmdNormal";
			this.cmdNormal1.Name = "cmdNormal1";
			// 
			// Separator5
			// 
			this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator5.Key = "Separator";
			this.Separator5.Name = "Separator5";
			// 
			// cmdHeader11
			// 
			this.cmdHeader11.Key = "cmdHeader1";
			this.cmdHeader11.Name = "cmdHeader11";
			// 
			// cmdHeader21
			// 
			this.cmdHeader21.Key = "cmdHeader2";
			this.cmdHeader21.Name = "cmdHeader21";
			// 
			// cmdHeader31
			// 
			this.cmdHeader31.Key = "cmdHeader3";
			this.cmdHeader31.Name = "cmdHeader31";
			// 
			// Separator1
			// 
			this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator1.Key = "Separator";
			this.Separator1.Name = "Separator1";
			// 
			// cmdBold1
			// 
			this.cmdBold1.Key = "cmdBold";
			this.cmdBold1.Name = "cmdBold1";
			// 
			// cmdItalic1
			// 
			this.cmdItalic1.Key = "cmdItalic";
			this.cmdItalic1.Name = "cmdItalic1";
			// 
			// cmdUnderline2
			// 
			this.cmdUnderline2.Key = "cmdUnderline";
			this.cmdUnderline2.Name = "cmdUnderline2";
			// 
			// Separator2
			// 
			this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator2.Key = "Separator";
			this.Separator2.Name = "Separator2";
			// 
			// cmdList1
			// 
			this.cmdList1.Key = "cmdList";
			this.cmdList1.Name = "cmdList1";
			// 
			// Separator9
			// 
			this.Separator9.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator9.Key = "Separator";
			this.Separator9.Name = "Separator9";
			// 
			// cmdCut3
			// 
			this.cmdCut3.Key = "cmdCut";
			this.cmdCut3.Name = "cmdCut3";
			// 
			// cmdCopy3
			// 
			this.cmdCopy3.Key = "cmdCopy";
			this.cmdCopy3.Name = "cmdCopy3";
			// 
			// cmdPaste3
			// 
			this.cmdPaste3.Key = "cmdPaste";
			this.cmdPaste3.Name = "cmdPaste3";
			// 
			// Separator10
			// 
			this.Separator10.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator10.Key = "Separator";
			this.Separator10.Name = "Separator10";
			// 
			// cmdUndo3
			// 
			this.cmdUndo3.Key = "cmdUndo";
			this.cmdUndo3.Name = "cmdUndo3";
			// 
			// cmdRedo2
			// 
			this.cmdRedo2.Image = ((System.Drawing.Image)(resources.GetObject("cmdRedo2.Image")));
			this.cmdRedo2.Key = "cmdRedo";
			this.cmdRedo2.Name = "cmdRedo2";
			// 
			// cmdBold
			// 
			this.cmdBold.Image = ((System.Drawing.Image)(resources.GetObject("cmdBold.Image")));
			this.cmdBold.Key = "cmdBold";
			this.cmdBold.Name = "cmdBold";
			this.cmdBold.ToolTipText = "Bold";
			// 
			// cmdItalic
			// 
			this.cmdItalic.Image = ((System.Drawing.Image)(resources.GetObject("cmdItalic.Image")));
			this.cmdItalic.Key = "cmdItalic";
			this.cmdItalic.Name = "cmdItalic";
			this.cmdItalic.ToolTipText = "Italic";
			// 
			// cmdUnderline
			// 
			this.cmdUnderline.Image = ((System.Drawing.Image)(resources.GetObject("cmdUnderline.Image")));
			this.cmdUnderline.Key = "cmdUnderline";
			this.cmdUnderline.Name = "cmdUnderline";
			this.cmdUnderline.ToolTipText = "Underline";
			// 
			// cmdHeader1
			// 
			this.cmdHeader1.Image = ((System.Drawing.Image)(resources.GetObject("cmdHeader1.Image")));
			this.cmdHeader1.Key = "cmdHeader1";
			this.cmdHeader1.Name = "cmdHeader1";
			this.cmdHeader1.ToolTipText = "Header 1";
			// 
			// cmdHeader2
			// 
			this.cmdHeader2.Image = ((System.Drawing.Image)(resources.GetObject("cmdHeader2.Image")));
			this.cmdHeader2.Key = "cmdHeader2";
			this.cmdHeader2.Name = "cmdHeader2";
			this.cmdHeader2.ToolTipText = "Header 2";
			// 
			// cmdHeader3
			// 
			this.cmdHeader3.Image = ((System.Drawing.Image)(resources.GetObject("cmdHeader3.Image")));
			this.cmdHeader3.Key = "cmdHeader3";
			this.cmdHeader3.Name = "cmdHeader3";
			this.cmdHeader3.ToolTipText = "Header 3";
			// 
			// cmdList
			// 
			this.cmdList.Image = ((System.Drawing.Image)(resources.GetObject("cmdList.Image")));
			this.cmdList.Key = "cmdList";
			this.cmdList.Name = "cmdList";
			this.cmdList.ToolTipText = "List";
			// 
			// cmdNormal
			// 
			this.cmdNormal.Image = ((System.Drawing.Image)(resources.GetObject("cmdNormal.Image")));
			this.cmdNormal.Key = "cmdNormal";
			this.cmdNormal.Name = "cmdNormal";
			this.cmdNormal.ToolTipText = "Normal font size and formatting";
			// 
			// cmdCut
			// 
			this.cmdCut.Image = ((System.Drawing.Image)(resources.GetObject("cmdCut.Image")));
			this.cmdCut.Key = "cmdCut";
			this.cmdCut.Name = "cmdCut";
			this.cmdCut.ToolTipText = "Cut";
			// 
			// cmdCopy
			// 
			this.cmdCopy.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopy.Image")));
			this.cmdCopy.Key = "cmdCopy";
			this.cmdCopy.Name = "cmdCopy";
			this.cmdCopy.ToolTipText = "Copy";
			// 
			// cmdPaste
			// 
			this.cmdPaste.Image = ((System.Drawing.Image)(resources.GetObject("cmdPaste.Image")));
			this.cmdPaste.Key = "cmdPaste";
			this.cmdPaste.Name = "cmdPaste";
			this.cmdPaste.ToolTipText = "Paste";
			// 
			// cmdUndo
			// 
			this.cmdUndo.Image = ((System.Drawing.Image)(resources.GetObject("cmdUndo.Image")));
			this.cmdUndo.Key = "cmdUndo";
			this.cmdUndo.Name = "cmdUndo";
			this.cmdUndo.ToolTipText = "Undo";
			// 
			// cmdRedo
			// 
			this.cmdRedo.Image = ((System.Drawing.Image)(resources.GetObject("cmdRedo.Image")));
			this.cmdRedo.Key = "cmdRedo";
			this.cmdRedo.Name = "cmdRedo";
			this.cmdRedo.ToolTipText = "Redo";
			// 
			// LeftRebar1
			// 
			this.LeftRebar1.CommandManager = this.uiCommandManager1;
			this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftRebar1.Location = new System.Drawing.Point(0, 24);
			this.LeftRebar1.Name = "LeftRebar1";
			this.LeftRebar1.Size = new System.Drawing.Size(0, 352);
			this.LeftRebar1.TabIndex = 0;
			// 
			// RightRebar1
			// 
			this.RightRebar1.CommandManager = this.uiCommandManager1;
			this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.RightRebar1.Location = new System.Drawing.Point(504, 24);
			this.RightRebar1.Name = "RightRebar1";
			this.RightRebar1.Size = new System.Drawing.Size(0, 352);
			this.RightRebar1.TabIndex = 0;
			// 
			// TopRebar1
			// 
			this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
																								this.htmlToolbar});
			this.TopRebar1.CommandManager = this.uiCommandManager1;
			this.TopRebar1.Controls.Add(this.htmlToolbar);
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(504, 26);
			this.TopRebar1.TabIndex = 1;
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser1.Enabled = true;
			this.axWebBrowser1.Location = new System.Drawing.Point(0, 26);
			this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
			this.axWebBrowser1.Size = new System.Drawing.Size(504, 350);
			this.axWebBrowser1.TabIndex = 2;
			this.axWebBrowser1.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser1_BeforeNavigate2);
			this.axWebBrowser1.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser1_DocumentComplete);
			// 
			// cmdCut2
			// 
			this.cmdCut2.Key = "cmdCut";
			this.cmdCut2.Name = "cmdCut2";
			// 
			// cmdCopy2
			// 
			this.cmdCopy2.Key = "cmdCopy";
			this.cmdCopy2.Name = "cmdCopy2";
			// 
			// cmdPaste2
			// 
			this.cmdPaste2.Key = "cmdPaste";
			this.cmdPaste2.Name = "cmdPaste2";
			// 
			// Separator8
			// 
			this.Separator8.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator8.Key = "Separator";
			this.Separator8.Name = "Separator8";
			// 
			// cmdUndo2
			// 
			this.cmdUndo2.Key = "cmdUndo";
			this.cmdUndo2.Name = "cmdUndo2";
			// 
			// cmdRedo1
			// 
			this.cmdRedo1.Key = "cmdRedo";
			this.cmdRedo1.Name = "cmdRedo1";
			// 
			// cmdNormal3
			// 
			this.cmdNormal3.Key = "cmdNormal";
			this.cmdNormal3.Name = "cmdNormal3";
			this.cmdNormal3.Text = "&Normal";
			// 
			// Separator11
			// 
			this.Separator11.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator11.Key = "Separator";
			this.Separator11.Name = "Separator11";
			// 
			// cmdHeader13
			// 
			this.cmdHeader13.Key = "cmdHeader1";
			this.cmdHeader13.Name = "cmdHeader13";
			this.cmdHeader13.Text = "Header &1";
			// 
			// cmdHeader23
			// 
			this.cmdHeader23.Key = "cmdHeader2";
			this.cmdHeader23.Name = "cmdHeader23";
			this.cmdHeader23.Text = "Header &2";
			// 
			// cmdHeader33
			// 
			this.cmdHeader33.Key = "cmdHeader3";
			this.cmdHeader33.Name = "cmdHeader33";
			this.cmdHeader33.Text = "Header &3";
			// 
			// Separator12
			// 
			this.Separator12.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator12.Key = "Separator";
			this.Separator12.Name = "Separator12";
			// 
			// cmdBold3
			// 
			this.cmdBold3.Key = "cmdBold";
			this.cmdBold3.Name = "cmdBold3";
			this.cmdBold3.Text = "&Bold";
			// 
			// cmdItalic3
			// 
			this.cmdItalic3.Key = "cmdItalic";
			this.cmdItalic3.Name = "cmdItalic3";
			this.cmdItalic3.Text = "&Italic";
			// 
			// cmdUnderline3
			// 
			this.cmdUnderline3.Key = "cmdUnderline";
			this.cmdUnderline3.Name = "cmdUnderline3";
			this.cmdUnderline3.Text = "&Underline";
			// 
			// Separator13
			// 
			this.Separator13.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator13.Key = "Separator";
			this.Separator13.Name = "Separator13";
			// 
			// cmdList3
			// 
			this.cmdList3.Key = "cmdList";
			this.cmdList3.Name = "cmdList3";
			this.cmdList3.Text = "&List";
			// 
			// Separator14
			// 
			this.Separator14.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator14.Key = "Separator";
			this.Separator14.Name = "Separator14";
			// 
			// cmdCut4
			// 
			this.cmdCut4.Key = "cmdCut";
			this.cmdCut4.Name = "cmdCut4";
			this.cmdCut4.Text = "Cut";
			// 
			// cmdCopy4
			// 
			this.cmdCopy4.Key = "cmdCopy";
			this.cmdCopy4.Name = "cmdCopy4";
			this.cmdCopy4.Text = "&Copy";
			// 
			// cmdPaste4
			// 
			this.cmdPaste4.Key = "cmdPaste";
			this.cmdPaste4.Name = "cmdPaste4";
			this.cmdPaste4.Text = "&Paste";
			// 
			// Separator15
			// 
			this.Separator15.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator15.Key = "Separator";
			this.Separator15.Name = "Separator15";
			// 
			// cmdUndo4
			// 
			this.cmdUndo4.Key = "cmdUndo";
			this.cmdUndo4.Name = "cmdUndo4";
			this.cmdUndo4.Text = "Undo";
			// 
			// cmdRedo3
			// 
			this.cmdRedo3.Key = "cmdRedo";
			this.cmdRedo3.Name = "cmdRedo3";
			this.cmdRedo3.Text = "Redo";
			// 
			// cmdCut5
			// 
			this.cmdCut5.Key = "cmdCut";
			this.cmdCut5.Name = "cmdCut5";
			this.cmdCut5.Text = "Cut";
			// 
			// cmdCopy5
			// 
			this.cmdCopy5.Key = "cmdCopy";
			this.cmdCopy5.Name = "cmdCopy5";
			this.cmdCopy5.Text = "&Copy";
			// 
			// cmdPaste5
			// 
			this.cmdPaste5.Key = "cmdPaste";
			this.cmdPaste5.Name = "cmdPaste5";
			this.cmdPaste5.Text = "Paste";
			// 
			// Separator16
			// 
			this.Separator16.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator16.Key = "Separator";
			this.Separator16.Name = "Separator16";
			// 
			// cmdUndo5
			// 
			this.cmdUndo5.Key = "cmdUndo";
			this.cmdUndo5.Name = "cmdUndo5";
			this.cmdUndo5.Text = "Undo";
			// 
			// cmdRedo4
			// 
			this.cmdRedo4.Image = ((System.Drawing.Image)(resources.GetObject("cmdRedo4.Image")));
			this.cmdRedo4.Key = "cmdRedo";
			this.cmdRedo4.Name = "cmdRedo4";
			this.cmdRedo4.Text = "Redo";
			// 
			// HtmlEditor
			// 
			this.Controls.Add(this.axWebBrowser1);
			this.Controls.Add(this.TopRebar1);
			this.Name = "HtmlEditor";
			this.Size = new System.Drawing.Size(504, 376);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlToolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			this.ResumeLayout(false);

		}

		public bool Dirty 
		{
			get 
			{
				return dirty_;
			}
			set 
			{
				dirty_ = value;
			}
		}

		/// <summary>
		/// The returned manager already routes its CommandClick events to this editor.
		/// </summary>
		public  UICommandManager getCommandManager()
		{
			return uiCommandManager1;
		}

		private void uiCommandManager1_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			// Each command acts on whatever document is loaded at the moment of the click.
			HTMLDocumentClass doc = (HTMLDocumentClass) axWebBrowser1.Document;
            // The toolbar and menus hold their own command instances, so each branch matches by Key.
            if (e.Command.Key == cmdBold.Key)
            {
                doc.execCommand("Bold",false, null);
            }
			else if (e.Command.Key == cmdNormal.Key)
			{
				// RemoveFormat clears inline styling, and FormatBlock then turns the surrounding
				// block back into a paragraph; both steps are needed to reset headers as well as
				// bold or italic text.
				doc.execCommand("RemoveFormat",false, null);
				doc.execCommand("FormatBlock",false, "<P>");
			}
			else if (e.Command.Key == cmdItalic.Key)
			{
				doc.execCommand("Italic",false, null);
			}
			else if (e.Command.Key == cmdUnderline.Key)
			{
				doc.execCommand("Underline",false, null);
			}
			else if (e.Command.Key == cmdList.Key)
			{
				// The List command always produces a numbered list.
				doc.execCommand("InsertOrderedList",false, null);
			}
			else if (e.Command.Key == cmdHeader1.Key)
			{
				// Header levels are shifted down by one: Header 1 gives H2, Header 2 gives H3, and
				// Header 3 gives H4.
				doc.execCommand("FormatBlock",false, "<H2>");
			}
			else if (e.Command.Key == cmdHeader2.Key)
			{
				doc.execCommand("FormatBlock",false, "<H3>");
			}
			else if (e.Command.Key == cmdHeader3.Key)
			{
				doc.execCommand("FormatBlock",false, "<H4>");
			}
			else if (e.Command.Key == cmdCut.Key)
			{
				doc.execCommand("Cut",false, null);
			}
			else if (e.Command.Key == cmdCopy.Key)
			{
				doc.execCommand("Copy",false, null);
			}
			else if (e.Command.Key == cmdPaste.Key)
			{
				doc.execCommand("Paste",false, null);
			}
			else if (e.Command.Key == cmdUndo.Key)
			{
				doc.execCommand("Undo",false, null);
			}
			else if (e.Command.Key == cmdRedo.Key)
			{
				doc.execCommand("Redo",false, null);
			}			

		}

		/// <summary>
		/// Called for each completed navigation, which BeforeNavigate2 restricts to about:blank, so
		/// every reload replaces the page with style_ followed by html_.
		/// </summary>
		private void axWebBrowser1_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			IHTMLDocument2 curDoc	= axWebBrowser1.Document as IHTMLDocument2;
			curDoc.writeln(style_+html_);
			// close ends the write stream so the page finishes parsing the written markup.
			curDoc.close();


		}

		/// <summary>
		/// Cancels every URL except about:blank, compared trimmed and case-insensitively, so "
		/// About:Blank " still loads. This stops link clicks or other navigation from leaving the
		/// written document.
		/// </summary>
		private void axWebBrowser1_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			if (e.uRL.ToString().Trim().ToLower()!="about:blank")
				e.cancel=true;		
			
		}
	}
}
