// Stand-in for the Janus Windows Forms controls (Janus.Windows.UI.CommandBars), on plain Windows
// Forms. A command bar's items only share a Key with the manager's commands: the bar shows each
// item with the image and tooltip of the manager's command of that Key, and a click raises the
// manager's CommandClick with the bar's own item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType
    {
        Command,
        Separator
    }

    public enum CommandStyle
    {
        Image
    }

    public class UICommand
    {
        public UICommand(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public Image Image { get; set; }

        public string ToolTipText { get; set; }

        public CommandType CommandType { get; set; }
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command)
        {
            Command = command;
        }

        public UICommand Command { get; private set; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager(IContainer container)
        {
            container.Add(this);
        }

        public event CommandEventHandler CommandClick;

        public List<UICommand> Commands { get; } = new List<UICommand>();

        public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();

        public UIRebar TopRebar { get; set; }

        public UIRebar BottomRebar { get; set; }

        public UIRebar LeftRebar { get; set; }

        public UIRebar RightRebar { get; set; }

        public Control ContainerControl { get; set; }

        public Guid Id { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        internal void OnCommandClick(UICommand command)
        {
            if (CommandClick != null)
            {
                CommandClick(this, new CommandEventArgs(command));
            }
        }
    }

    public class UICommandBar : ToolStrip, ISupportInitialize
    {
        public List<UICommand> Commands { get; } = new List<UICommand>();

        public UICommandManager CommandManager { get; set; }

        public string Key { get; set; }

        public CommandStyle CommandsStyle { get; set; }

        public int RowIndex { get; set; }

        public Point FloatingLocation { get; set; }

        public Size FloatingSize { get; set; }

        public InheritableBoolean AllowClose { get; set; }

        public InheritableBoolean AllowCustomize { get; set; }

        public new InheritableBoolean AllowMerge { get; set; }

        public InheritableBoolean LockCommandBar { get; set; }

        public InheritableBoolean ShowAddRemoveButton { get; set; }

        public InheritableBoolean ShowCustomizeButton { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// The manager's commands get their images only after the bar's items are added, so the
        /// buttons are made here, once the designer code has set everything.
        /// </summary>
        public void EndInit()
        {
            foreach (UICommand item in Commands)
            {
                if (item.CommandType == CommandType.Separator)
                {
                    Items.Add(new ToolStripSeparator());
                    continue;
                }

                UICommand command = CommandManager.Commands.Find(c => c.Key == item.Key);
                ToolStripButton button = new ToolStripButton(command.Text, command.Image);
                button.ToolTipText = command.ToolTipText;
                button.Click += delegate { CommandManager.OnCommandClick(item); };
                Items.Add(button);
            }
        }
    }

    public class UIRebar : Panel, ISupportInitialize
    {
        public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();

        public UICommandManager CommandManager { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
