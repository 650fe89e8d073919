// Stand-in for Crownwood DotNetMagic's tool bar, commands, header button, status bar and office
// colouring (commercial, not served): the members the designer calls, on standard WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls.Command;

namespace Crownwood.DotNetMagic.Controls.Command
{
    /// <summary>An entry of a tool bar.</summary>
    public abstract class CommandBase
    {
        public object Tag { get; set; }

        internal abstract ToolStripItem Item { get; }
    }

    /// <summary>A push button of a tool bar.</summary>
    public class ButtonCommand : CommandBase
    {
        private readonly ToolStripButton button = new ToolStripButton();

        public ButtonCommand()
        {
            button.Click += (sender, e) =>
            {
                if (Click != null)
                    Click(this, e);
            };
        }

        public event EventHandler Click;

        public string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public string Tooltip
        {
            get { return button.ToolTipText; }
            set { button.ToolTipText = value; }
        }

        internal override ToolStripItem Item
        {
            get { return button; }
        }
    }

    /// <summary>The commands of a tool bar, shown in the order they are added.</summary>
    public class CommandCollection
    {
        private readonly ToolStrip owner;
        private readonly List<CommandBase> commands = new List<CommandBase>();

        internal CommandCollection(ToolStrip owner)
        {
            this.owner = owner;
        }

        public void AddRange(CommandBase[] values)
        {
            foreach (var command in values)
            {
                commands.Add(command);
                owner.Items.Add(command.Item);
            }
        }
    }
}

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>A tool bar at the top of its parent, holding button commands.</summary>
    public class ToolControl : ToolStrip, ISupportInitialize
    {
        private readonly CommandCollection commands;

        public ToolControl()
        {
            commands = new CommandCollection(this);
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public event EventHandler Load;

        public CommandCollection Commands
        {
            get { return commands; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Load != null)
                Load(this, EventArgs.Empty);
        }
    }

    /// <summary>A flat header button that takes no focus.</summary>
    public class InertButton : Button
    {
        public InertButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.MiddleLeft;
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }
    }

    /// <summary>A status bar at the bottom of its parent.</summary>
    public class StatusBarControl : StatusStrip
    {
    }

    public enum Office2003Color
    {
        Disable,
        Standard
    }

    /// <summary>Gives controls the office background colour.</summary>
    public class OfficeExtender : Component
    {
        public OfficeExtender(IContainer container)
        {
            container.Add(this);
        }

        public void SetOffice2003BackColor(System.Windows.Forms.Control control, Office2003Color color)
        {
            if (color == Office2003Color.Standard && !(control is TextBoxBase))
                control.BackColor = SystemColors.Control;
        }
    }
}
