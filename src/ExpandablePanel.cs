/*
 * Shows a title bar over one caller-supplied control and folds that control away or back when the
 * title label or the small button is clicked. InnerControl wraps the control in a fresh Panel
 * inside expanderPanel and sizes the whole panel to title plus content height. Clicks go through
 * ToggleExpand_request to the Expanded setter, which swaps the button text, saves or restores the
 * content height in oldHeight_, shows or hides expanderPanel and then raises ControlExpanded or
 * ControlCollapsed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EvnoRex.Controls
	{
    public class ExpandablePanel : UserControl
    	{
        public delegate void ControlExpandedHandler(object sender, ExpandablePanelEventArg e);

        public event ControlExpandedHandler ControlExpanded;

        /// <summary>
        /// No event is raised when nothing is subscribed.
        /// </summary>
        protected virtual void OnControlExpanded(ExpandablePanelEventArg e)
            {
            if (ControlExpanded != null)
                {
                ControlExpanded(this, e);
                }
            }

        public delegate void ControlCollapsedHandler(object sender, ExpandablePanelEventArg e);

        public event ControlCollapsedHandler ControlCollapsed;

        protected virtual void OnControlCollapsed(ExpandablePanelEventArg e)
            {
            if (ControlCollapsed != null)
                {
                ControlCollapsed(this, e);
                }
            }

        private bool expanded_ = true;

        public ExpandablePanel()
        	{
            InitializeComponent();
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Setting the current value returns at once, with no resize and no event. Both branches
        /// read innerControl_, so InnerControl must be set first. With a 32-pixel title and
        /// 200-pixel content, collapse gives height 32 and expand restores 232.
        /// </summary>
        private bool Expanded 
        	{
			get
				{
                return expanded_;
				}

			set
				{
                if (expanded_ == value)
                    {
                    return;
                    }

                if (value)
                    {
                    expandButton.Text = "-";
                    expanderPanel.Height = oldHeight_;
                    innerControl_.Height = oldHeight_;
                    this.Height = titlePanel.Height + innerControl_.Height;                    
                    }
                else
                    {
                    expandButton.Text = "+";
                    oldHeight_ = innerControl_.Height;
                    this.Height = titlePanel.Height;
                    }

                expanded_ = value;
                expanderPanel.Visible = expanded_;

                if (expanded_)
                    {
                    OnControlExpanded(new ExpandablePanelEventArg(innerControl_));
                    }
                else
                    {
                    OnControlCollapsed(new ExpandablePanelEventArg(innerControl_));
                    }
				}
            }

        public String Title
        	{
			get
				{
                return titleLabel.Text;
                }
            set
                {
                titleLabel.Text = value;
				}
        	}

        private Control innerControl_;

        /// <summary>
        /// Setting null only stores null and leaves the old content in place. Each old wrapper is
        /// emptied before it is disposed, so the replaced control is detached, is not disposed with
        /// the wrapper, and no longer drives this panel's height.
        /// </summary>
        public Control InnerControl
        	{
			get
				{
                return innerControl_;
				}
			set
				{
                innerControl_ = value;
				
                if (innerControl_ == null)
                    {
                    return;
                    }

                foreach(Control oldInnerControl in expanderPanel.Controls)
                    {
                    foreach(Control oldContent in oldInnerControl.Controls)
                        {
                        oldContent.SizeChanged -= new EventHandler(InnerControl_SizeChanged);
                        }
                    oldInnerControl.Controls.Clear();
                    expanderPanel.Controls.Remove(oldInnerControl);
                    oldInnerControl.Dispose();
                    }

                // Height is read before docking, because once docked with Fill the control takes
                // its size from the wrapper.
                oldHeight_ = innerControl_.Height;

                Panel panel = new Panel();

                panel.Controls.Add(innerControl_);
                innerControl_.Dock = DockStyle.Fill;

                panel.Dock = DockStyle.Fill;

                panel.Height = innerControl_.Height;
                this.Height = panel.Height;

                panel.Dock = DockStyle.Fill;

                expanderPanel.Controls.Add(panel);
                innerControl_.SizeChanged +=
                    new EventHandler(InnerControl_SizeChanged);
                // Example: a 150-pixel control under the 32-pixel title gives 182.
                this.Height = oldHeight_ + titlePanel.Height;
                }
            }

        int oldHeight_;

        /// <summary>
        /// Highlight while the pointer is over the title bar; the title panel, label, button panel
        /// and button all use this pair, so each one re-applies the highlight as the pointer
        /// crosses onto it.
        /// </summary>
        private void TitlePanel_MouseEnter(object sender, EventArgs e)
            {
            titlePanel.BackColor = System.Drawing.SystemColors.Highlight;
            titlePanel.ForeColor = System.Drawing.SystemColors.HighlightText;
            }

        private void TitlePanel_MouseLeave(object sender, EventArgs e)
            {
            titlePanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            titlePanel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            }

        /// <summary>
        /// Clicking the title label or the expand button both land here.
        /// </summary>
        private void ToggleExpand_request(object sender, EventArgs e)
            {
            Expanded = !Expanded;
            }

        /// <summary>
        /// sender is the inner control, so its height plus the title height becomes the panel
        /// height.
        /// </summary>
        private void InnerControl_SizeChanged(object sender, EventArgs e)
            {
            this.Height = ((Control)sender).Height + titlePanel.Height;
            }

        private void InitializeComponent()
            {
            this.titlePanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.expandButton = new System.Windows.Forms.Button();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.expanderPanel = new System.Windows.Forms.Panel();
            this.titlePanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Controls.Add(this.buttonPanel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(408, 32);
            this.titlePanel.TabIndex = 0;
            this.titlePanel.MouseEnter += new System.EventHandler(this.TitlePanel_MouseEnter);
            this.titlePanel.MouseLeave += new System.EventHandler(this.TitlePanel_MouseLeave);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(16, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(392, 32);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "titleLabel";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleLabel.Click += new System.EventHandler(this.ToggleExpand_request);
            this.titleLabel.MouseEnter += new System.EventHandler(this.TitlePanel_MouseEnter);
            this.titleLabel.MouseLeave += new System.EventHandler(this.TitlePanel_MouseLeave);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.expandButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(16, 32);
            this.buttonPanel.TabIndex = 0;
            this.buttonPanel.MouseEnter += new System.EventHandler(this.TitlePanel_MouseEnter);
            this.buttonPanel.MouseLeave += new System.EventHandler(this.TitlePanel_MouseLeave);
            // 
            // expandButton
            // 
            this.expandButton.BackColor = System.Drawing.Color.Transparent;
            this.expandButton.Location = new System.Drawing.Point(0, 0);
            this.expandButton.Name = "expandButton";
            this.expandButton.Size = new System.Drawing.Size(16, 16);
            this.expandButton.TabIndex = 0;
            this.expandButton.Text = "-";
            this.expandButton.Click += new System.EventHandler(this.ToggleExpand_request);
            this.expandButton.MouseEnter += new System.EventHandler(this.TitlePanel_MouseEnter);
            this.expandButton.MouseLeave += new System.EventHandler(this.TitlePanel_MouseLeave);
            // 
            // sidePanel
            // 
            this.sidePanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.sidePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidePanel.Location = new System.Drawing.Point(0, 32);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Size = new System.Drawing.Size(16, 264);
            this.sidePanel.TabIndex = 1;
            // 
            // expanderPanel
            // 
            this.expanderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expanderPanel.Location = new System.Drawing.Point(16, 32);
            this.expanderPanel.Name = "expanderPanel";
            this.expanderPanel.Size = new System.Drawing.Size(392, 264);
            this.expanderPanel.TabIndex = 2;
            // 
            // ExpandablePanel
            // 
            this.Controls.Add(this.expanderPanel);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.titlePanel);
            this.Name = "ExpandablePanel";
            this.Size = new System.Drawing.Size(408, 296);
            this.titlePanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        	}

        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Button expandButton;
        private System.Windows.Forms.Panel sidePanel;
        private System.Windows.Forms.Panel expanderPanel;
        private System.ComponentModel.IContainer components;
        }

    public class ExpandablePanelEventArg : EventArgs
        {
        /// <summary>
        /// Leaves ctrl_ null; being protected, only derived classes can create an argument without
        /// a control.
        /// </summary>
        protected ExpandablePanelEventArg()
            {
            ctrl_ = null;
            }

        private Control ctrl_;

        public ExpandablePanelEventArg(Control ctrl)
            {
            this.ctrl_ = ctrl;
            }
        }
	}
