/*
 * Stand-in for Microsoft.Office.Core, the shared Office library: the ribbon control size and the
 * command bars, which hold no controls here unless a host adds them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }

    public class CommandBars
    {
        private readonly Dictionary<string, CommandBar> bars = new Dictionary<string, CommandBar>();

        public CommandBar this[object Index] =>
            bars.TryGetValue(Index.ToString(), out CommandBar bar) ? bar : bars[Index.ToString()] = new CommandBar();
    }

    public class CommandBar
    {
        public List<CommandBarControl> Controls { get; } = new List<CommandBarControl>();

        /// <summary>The first control of that type and id, or null when the bar holds none.</summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag = null, object Visible = null, object Recursive = null) =>
            Controls.FirstOrDefault(c => Equals(c.Type, Type) && Equals(c.Id, Id));
    }

    public class CommandBarControl
    {
        public int Type { get; set; }
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
    }
}
