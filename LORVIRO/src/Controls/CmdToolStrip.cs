#region

using System.Windows.Forms;

#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    ///     命令条：增加/修改/删除/保存/取消五个按钮。The command bar without the Previous, Next and
    ///     Return buttons (and their separators) of UserCmdToolStrip.
    /// </summary>
    public class CmdToolStrip : UserCmdToolStrip
    {
        public CmdToolStrip()
        {
            foreach (ToolStripItem item in AddCmd.Owner.Items)
            {
                if (item is ToolStripSeparator || item == PreviousCmd || item == NextCmd || item == ReturnCmd)
                {
                    item.Visible = false;
                }
            }
            // The buttons agree with State from the start: only Add is enabled.
            SetCommandState(CmdState.Normal);
        }
    }
}
