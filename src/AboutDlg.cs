using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvnoRex.Controls
	{
	public class AboutDlg : System.Windows.Forms.Form
		{
		private Janus.Windows.UI.Tab.UITab uiTab1;
		private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
		private Janus.Windows.EditControls.UIButton uiButton1;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelProductAndVersion;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This is static, so the most recently constructed dialog decides what getProduct,
		/// getCopyright and getVersionNumber read. They need an AboutDlg to have been constructed first.
		/// </summary>
		private static System.Reflection.Assembly callingAssembly_;

		/// <summary>
		/// InitializeComponent runs first because it creates the labels written below; their
		/// designer placeholder text and the designer window title are then replaced with values
		/// read from a.
		/// </summary>
		public AboutDlg(System.Reflection.Assembly a)
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This must be set before getProduct, getVersionNumber and getCopyright run on the next lines.
			callingAssembly_ = a;

			this.labelProductAndVersion.Text = getProduct() + " Version " + getVersionNumber();
			this.Text = "About " + getProduct();
			this.labelCopyright.Text = getCopyright();
			}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if (disposing)
				{
				if (components != null) 
					{
					components.Dispose();
					}
				}
			base.Dispose( disposing );
			}

		public static string getVersionNumber()
			{
			// This reads the version of the assembly passed to the constructor, like getProduct.
			System.Reflection.AssemblyName assemblyName = callingAssembly_.GetName();
			// Version.ToString joins the defined components with dots, for example 1.2.0.0.
			System.Version objVersion = assemblyName.Version;
			return objVersion.ToString();
			}

		public static string getCopyright()
		{
			System.Reflection.AssemblyCopyrightAttribute copyrightNotice = (System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetCallingAssembly(), typeof(System.Reflection.AssemblyCopyrightAttribute));

			object [] attributes = callingAssembly_.GetCustomAttributes(false);

			foreach (object o in attributes)
				{
				if (o is System.Reflection.AssemblyCopyrightAttribute)
					{
					copyrightNotice = (System.Reflection.AssemblyCopyrightAttribute) o;
					}
				}

			return copyrightNotice.Copyright;
			}

		public static string getProduct()
		{
			// Same lookup as getCopyright, for the product attribute: the calling assembly's value
			// is the fallback and callingAssembly_ overrides it.
			System.Reflection.AssemblyProductAttribute productAttribute = (System.Reflection.AssemblyProductAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetCallingAssembly(), typeof(System.Reflection.AssemblyProductAttribute));

			object[] attributes = callingAssembly_.GetCustomAttributes(false);

			foreach (object o in attributes)
				{
				if (o is System.Reflection.AssemblyProductAttribute)
					{
					productAttribute = (System.Reflection.AssemblyProductAttribute) o;
					}
				}

			return productAttribute.Product;
			}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
			this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
			this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
			this.labelProductAndVersion = new System.Windows.Forms.Label();
			this.uiButton1 = new Janus.Windows.EditControls.UIButton();
			this.labelCopyright = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
			this.uiTab1.SuspendLayout();
			this.uiTabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiTab1
			// 
			this.uiTab1.Controls.Add(this.uiTabPage1);
			this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiTab1.Location = new System.Drawing.Point(0, 0);
			this.uiTab1.Name = "uiTab1";
			this.uiTab1.ShowTabs = false;
			this.uiTab1.Size = new System.Drawing.Size(272, 101);
			this.uiTab1.TabIndex = 8;
			this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																				   this.uiTabPage1});
			this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
			// 
			// uiTabPage1
			// 
			this.uiTabPage1.Controls.Add(this.labelProductAndVersion);
			this.uiTabPage1.Controls.Add(this.uiButton1);
			this.uiTabPage1.Controls.Add(this.labelCopyright);
			this.uiTabPage1.Location = new System.Drawing.Point(1, 1);
			this.uiTabPage1.Name = "uiTabPage1";
			this.uiTabPage1.Size = new System.Drawing.Size(270, 99);
			this.uiTabPage1.TabIndex = 0;
			this.uiTabPage1.Text = "New Tab";
			// 
			// labelProductAndVersion
			// 
			this.labelProductAndVersion.AutoSize = true;
			this.labelProductAndVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelProductAndVersion.Location = new System.Drawing.Point(8, 8);
			this.labelProductAndVersion.Name = "labelProductAndVersion";
			this.labelProductAndVersion.Size = new System.Drawing.Size(130, 13);
			this.labelProductAndVersion.TabIndex = 0;
			this.labelProductAndVersion.Text = "product name and version";
			// 
			// uiButton1
			// 
			this.uiButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.uiButton1.Location = new System.Drawing.Point(96, 56);
			this.uiButton1.Name = "uiButton1";
			this.uiButton1.Size = new System.Drawing.Size(75, 23);
			this.uiButton1.TabIndex = 3;
			this.uiButton1.Text = "OK";
			this.uiButton1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// labelCopyright
			// 
			this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
			this.labelCopyright.Location = new System.Drawing.Point(8, 32);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(232, 23);
			this.labelCopyright.TabIndex = 2;
			this.labelCopyright.Text = "copyright info";
			// 
			// AboutDlg
			// 
			this.AcceptButton = this.uiButton1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 101);
			this.Controls.Add(this.uiTab1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(280, 128);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(280, 128);
			this.Name = "AboutDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About EvnoRex Console";
			((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
			this.uiTab1.ResumeLayout(false);
			this.uiTabPage1.ResumeLayout(false);
			this.uiTabPage1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		}
	}
