/*
 * Extends a WinForms TreeView so that nodes whose text reads "Name = value" can be edited in
 * place, with a drop-down list for DropDownTreeNode and a text box for TextTreeNode. A mouse click
 * or Enter puts the node's own editor beside it and shortens the node text to "Name =".
 * HideComboBox or HideTextBox later rebuilds "Name = value" from the editor and raises
 * SettingChangedEvent with the node, name and value. The two current-node fields are the shared
 * edit state: each editor open path sets one, the hide methods clear it, and collapsing, wheeling,
 * scrolling, arrow keys, focus loss and closing the list all go through those hide methods first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.CustomTreeView
{
    /// <summary>
    /// 扩展TreeView以支持编辑下拉或文本类型的Node
    /// </summary>
    public partial class CustomTreeView : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// These are the standard Win32 scroll-bar messages (0x114 and 0x115), caught in WndProc so
        /// that dragging either scroll bar ends editing.
        /// </summary>
        private const Int32 WM_HSCROLL = 276; // Horizontal scroll
        private const Int32 WM_VSCROLL = 277; // Vertical scroll
        /// <summary>
        /// Backing delegate for SettingChangedEvent; the hide methods test it for null and invoke
        /// it directly.
        /// </summary>
        private SettingChangedEventHandler settingChangedHandlers;
        /// <summary>
        /// SettingParameter有改变时引发的Event
        /// </summary>
        public event SettingChangedEventHandler SettingChangedEvent
        {
            // Lock-free subscribe: combine the handler into the list read last time, and store it
            // with CompareExchange only if the field still holds that list; if another thread
            // changed it in between, retry with the newer list.
            add { SettingChangedEventHandler SettingChangedCur = this.settingChangedHandlers; SettingChangedEventHandler SettingChangedLoc; do { SettingChangedLoc = SettingChangedCur; SettingChangedEventHandler SettingChangedTmp = (SettingChangedEventHandler)System.Delegate.Combine(SettingChangedLoc, value); SettingChangedCur = System.Threading.Interlocked.CompareExchange(ref this.settingChangedHandlers, SettingChangedTmp, SettingChangedLoc); } while ((object)SettingChangedCur != (object)SettingChangedLoc); }
            // Same retry loop as add, but removes the handler with Delegate.Remove.
            remove { SettingChangedEventHandler SettingChangedCur = this.settingChangedHandlers; SettingChangedEventHandler SettingChangedLoc; do { SettingChangedLoc = SettingChangedCur; SettingChangedEventHandler SettingChangedTmp = (SettingChangedEventHandler)System.Delegate.Remove(SettingChangedLoc, value); SettingChangedCur = System.Threading.Interlocked.CompareExchange(ref this.settingChangedHandlers, SettingChangedTmp, SettingChangedLoc); } while ((object)SettingChangedCur != (object)SettingChangedLoc); }
        }
        /// <summary>
        /// Node whose ComboBox is shown now, or null when no drop-down edit is open.
        /// </summary>
        private DropDownTreeNode m_CurrentDropDownNode;
        /// <summary>
        /// Node whose TextBox is shown now, or null when no text edit is open.
        /// </summary>
        private TextTreeNode m_CurrentTextNode;
        /// <summary>
        /// Colour that marks a node as highlighted; RecoverParentNodesColor compares sibling
        /// colours against it.
        /// </summary>
        private Color ForeColorHighlighted = Color.DarkGray;
        /// <summary>
        /// Within this class the name ForeColor refers to this field and not to the control's
        /// property, so RecoverParentNodesColor resets parents to Black.
        /// </summary>
        private Color ForeColor = Color.Black;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomTreeView()
        {
        }

        /// <summary>
        /// 释放编辑模式
        /// </summary>
        public void ReleaseNode()
        {
            // Ends any open edit, which writes the value back into the node text and raises
            // SettingChangedEvent.
            if (m_CurrentTextNode != null)
            {
                this.HideTextBox();
                this.m_CurrentTextNode = null;
            }
            if (m_CurrentDropDownNode != null)
            {
                this.HideComboBox();
                this.m_CurrentDropDownNode = null;
            }
        }

        /// <summary>
        /// 将子节点的颜色透传到父节点
        /// </summary>
        /// <param name="t"></param>
        public void ColorParentNodes(TreeNode t)
        {
            // Walks up the tree copying the node's colour, stopping at the root or at the first
            // ancestor that already has it; a DarkGray leaf under Black parents turns every
            // ancestor DarkGray.
            if (t.Parent != null && t.Parent.ForeColor != t.ForeColor)
            {
                t.Parent.ForeColor = t.ForeColor;
                ColorParentNodes(t.Parent);
            }
        }

        /// <summary>
        /// 将子节点颜色变化情况反推到父节点
        /// </summary>
        /// <param name="t"></param>
        public void RecoverParentNodesColor(TreeNode t)
        {
            // A parent returns to Black only if none of t's siblings is still DarkGray, and then
            // the same test runs one level higher; t's own colour is not checked.
            if (t.Parent != null)
            {
                for (Int32 i = 0; i < t.Parent.Nodes.Count; i++)
                {
                    // One other highlighted child is enough to keep this parent and everything
                    // above it unchanged.
                    if (!t.Parent.Nodes[i].Equals(t) && t.Parent.Nodes[i].ForeColor == ForeColorHighlighted)
                        return;
                }
                t.Parent.ForeColor = ForeColor;
                RecoverParentNodesColor(t.Parent);
            }
        }

        #region Override methods

        /// <summary>
        /// 响应鼠标点击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            #region 如果已经为编辑模式，则释放原有控件
            //如果已经打开了TextBox，则关闭之
            if (m_CurrentTextNode != null)
            {
                this.HideTextBox();
                // An open drop-down is hidden here as well, so the check below then finds nothing
                // left to hide.
                if (m_CurrentDropDownNode != null)
                {
                    this.HideComboBox();
                }
            }
            //如果已经打开了DropDown，则关闭之
            if (m_CurrentDropDownNode != null)
            {
                this.HideComboBox();
            }
            #endregion
            #region 释放完成后，按照Node类型进入对应的编辑模式
            // Only the two editable node types open an editor; any other node is just selected.
            if (e.Node is DropDownTreeNode)//如果节点包含DropDown，则作出响应操作
            {
                // Stored so that the hide methods and the other handlers know which node's editor
                // is open.
                this.m_CurrentDropDownNode = (DropDownTreeNode)e.Node;//将TN转为DTN
                //添加 Controls
                this.Controls.Add(this.m_CurrentDropDownNode.ComboBox);
                //处理Node.Text
                Int32 index = this.m_CurrentDropDownNode.Text.IndexOf("=");
                // Keeps the text up to and including "=", so "Mode = Fast" (the "=" at index 5)
                // becomes "Mode =" and Bounds.Right then marks where the editor goes; text without
                // "=" gives index -1 and an empty string.
                this.m_CurrentDropDownNode.Text = this.m_CurrentDropDownNode.Text.Substring(0, index + 1);
                //设置ComboBox的基本属性
                this.m_CurrentDropDownNode.ComboBox.SetBounds(this.m_CurrentDropDownNode.Bounds.Right + 1, this.m_CurrentDropDownNode.Bounds.Y - 3, 150, this.m_CurrentDropDownNode.Bounds.Height);
                //添加DropDownClosed事件处理程序
                this.m_CurrentDropDownNode.ComboBox.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
                //将ComboBox显示出来
                this.m_CurrentDropDownNode.ComboBox.Show();
            }
            else if (e.Node is TextTreeNode)//如果节点为文本形式，则响应此操作
            {
                this.m_CurrentTextNode = (TextTreeNode)e.Node;
                //添加 Controls
                this.Controls.Add(this.m_CurrentTextNode.TextBox);
                //处理Node.Text
                Int32 index = this.m_CurrentTextNode.Text.IndexOf("=");
                // Skips "=" and the single space after it, so "Count = 12" (the "=" at index 6)
                // yields "12" for the box.
                string str = this.m_CurrentTextNode.Text.Substring(index + 2);
                this.m_CurrentTextNode.Text = this.m_CurrentTextNode.Text.Substring(0, index + 1);
                //设置TextBox的基本属性
                this.m_CurrentTextNode.TextBox.SetBounds(this.m_CurrentTextNode.Bounds.Right + 1, this.m_CurrentTextNode.Bounds.Y - 3, 150, this.m_CurrentTextNode.Bounds.Height);
                this.m_CurrentTextNode.TextBox.Text = str;
                //添加事件处理程序
                this.m_CurrentTextNode.TextBox.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
                // Both handlers are removed again in HideTextBox, so each open attaches exactly
                // one of each.
                this.m_CurrentTextNode.TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
                //将TextBox显示出来
                this.m_CurrentTextNode.TextBox.Show();
            }
            #endregion
            // The base call comes last, so NodeMouseClick subscribers already see the editor in
            // place.
            base.OnNodeMouseClick(e);
        }

        /// <summary>
        /// 响应键盘事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, so KeyDown subscribers see the key before any editor is
            // hidden or opened.
            base.OnKeyDown(e);
            #region 上下键盘 逻辑
            // Up and Down move the selection away, so an open editor is committed rather than left
            // beside a row that is no longer selected.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (m_CurrentTextNode != null)
                {
                    this.HideTextBox();
                    // This mirrors the mouse-click path: when a text box was open, a pending
                    // drop-down is hidden as well.
                    if (m_CurrentDropDownNode != null)
                    {
                        this.HideComboBox();
                    }
                }
                if (m_CurrentDropDownNode != null)
                {
                    this.HideComboBox();
                }
            }
            #endregion

            #region 回车 逻辑
            // Enter on a selected editable node opens it as a click would, and also moves focus
            // into the editor.
            if (e.KeyCode == Keys.Return)
            {
                #region 响应与OnNodeMouseClick相似的回车触发逻辑
                if (this.SelectedNode is DropDownTreeNode)//如果节点包含DropDown，则作出响应操作
                {
                    // No open editor is hidden before this assignment, unlike the text branch
                    // below.
                    this.m_CurrentDropDownNode = (DropDownTreeNode)this.SelectedNode;//将TN转为DTN
                    //添加Controls
                    this.Controls.Add(this.m_CurrentDropDownNode.ComboBox);
                    //处理Node.Text
                    Int32 index = this.m_CurrentDropDownNode.Text.IndexOf("=");
                    this.m_CurrentDropDownNode.Text = this.m_CurrentDropDownNode.Text.Substring(0, index + 1);
                    //设置ComboBox的基本属性
                    this.m_CurrentDropDownNode.ComboBox.SetBounds(this.m_CurrentDropDownNode.Bounds.Right + 1, this.m_CurrentDropDownNode.Bounds.Y - 3, 150, this.m_CurrentDropDownNode.Bounds.Height);
                    //添加DropDownClosed事件处理程序
                    this.m_CurrentDropDownNode.ComboBox.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
                    //将ComboBox显示出来
                    this.m_CurrentDropDownNode.ComboBox.Show();

                    // Focus and an opened list let the user pick with the keyboard straight away;
                    // closing the list then commits through ComboBox_DropDownClosed.
                    this.m_CurrentDropDownNode.ComboBox.Focus();
                    this.m_CurrentDropDownNode.ComboBox.DroppedDown = true;
                }
                else if (this.SelectedNode is TextTreeNode)//如果节点为文本形式，则响应此操作
                {
                    // Commits any text edit that is still open before the field is pointed at the
                    // newly selected node.
                    this.HideTextBox();
                    this.m_CurrentTextNode = (TextTreeNode)this.SelectedNode;
                    //添加Controls
                    this.Controls.Add(this.m_CurrentTextNode.TextBox);
                    //处理Node.Text
                    Int32 index = this.m_CurrentTextNode.Text.IndexOf("=");
                    string str = this.m_CurrentTextNode.Text.Substring(index + 2);
                    this.m_CurrentTextNode.Text = this.m_CurrentTextNode.Text.Substring(0, index + 1);
                    //设置TextBox的基本属性
                    this.m_CurrentTextNode.TextBox.SetBounds(this.m_CurrentTextNode.Bounds.Right + 1, this.m_CurrentTextNode.Bounds.Y - 3, 150, this.m_CurrentTextNode.Bounds.Height);
                    this.m_CurrentTextNode.TextBox.Text = str;
                    //添加事件处理程序
                    this.m_CurrentTextNode.TextBox.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
                    this.m_CurrentTextNode.TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
                    //将TextBox显示出来
                    this.m_CurrentTextNode.TextBox.Show();
                    // With the focus inside the box, typing goes there, and moving focus out later
                    // fires TextBox_LostFocus, which commits.
                    this.m_CurrentTextNode.TextBox.Focus();
                } 
                #endregion
            } 
            #endregion
        }

        /// <summary>
        /// 响应OnBeforeCollapse事件——释放编辑模式再折叠TreeNode
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            // The editor sits at fixed pixel bounds taken from the node, so it is closed before
            // collapsing moves or hides rows under it.
            if (m_CurrentTextNode != null)
            {
                this.HideTextBox();
            }
            if (m_CurrentDropDownNode != null)
            {
                this.HideComboBox();
            }     
            // The collapse still goes ahead; nothing here cancels it.
            base.OnBeforeCollapse(e);
        }

        /// <summary>
        /// 响应鼠标滚轮事件——释放编辑模式
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel scrolling moves rows but not the editor control, so the edit is committed
            // first.
            if (m_CurrentTextNode != null)
            {
                this.HideTextBox();
            }
            if (m_CurrentDropDownNode != null)
            {
                this.HideComboBox();
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// 响应滚动条滚动——释放编辑模式
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            //滚动条 横向&纵向 滚动事件
            if (m.Msg == WM_VSCROLL || m.Msg == WM_HSCROLL)
            {
                // Both scroll-bar messages commit any open edit before the default handler scrolls
                // the rows.
                if (m_CurrentTextNode != null)
                {
                    this.HideTextBox();
                }
                if (m_CurrentDropDownNode != null)
                {
                    this.HideComboBox();
                }
            }
            // Pass message to default handler.
            base.WndProc(ref m);
        }

        #endregion
        #region Other
        /// <summary>
        /// 释放编辑状态的DropDown
        /// </summary>
        public void HideComboBox()
        {
            // Node, value and name are captured before the field is cleared, so the event can
            // still report them.
            TreeNode selectNode = null;
            string settingValue = "";
            string settingName = "";
            if (m_CurrentDropDownNode != null)
            {
                selectNode = m_CurrentDropDownNode;
                settingValue = m_CurrentDropDownNode.ComboBox.Text;
                // The handler is removed before DroppedDown is set to false, so closing the list
                // here cannot call back into this method.
                m_CurrentDropDownNode.ComboBox.DropDownClosed -= new System.EventHandler(this.ComboBox_DropDownClosed);
                //处理 TreeNode.Text
                Int32 index = m_CurrentDropDownNode.Text.IndexOf("=");
                string str = m_CurrentDropDownNode.Text.Substring(0, index + 1);
                // Rebuilds the text from the shown value, for example "Mode =" plus " " plus
                // "Fast" gives "Mode = Fast", matching the format the open path expects.
                m_CurrentDropDownNode.Text = str + " " + m_CurrentDropDownNode.ComboBox.Text;
                // Trimming the "=" and the spaces before it from "Name =" gives the setting name,
                // so "Mode =" gives "Mode".
                settingName = str.TrimEnd('=').TrimEnd(' ');
                //释放ComboBox
                m_CurrentDropDownNode.ComboBox.Hide();
                m_CurrentDropDownNode.ComboBox.DroppedDown = false;
                // Removed from the tree's child controls, so the box can be added again the next
                // time the node is edited.
                this.Controls.Remove(m_CurrentDropDownNode.ComboBox);
                //释放完成后置空
                m_CurrentDropDownNode = null;
                // The event fires on every hide, whether or not the chosen value differs from the
                // old one.
                if (settingChangedHandlers != null)
                {
                    SettingChangedEventArgs e = new SettingChangedEventArgs();
                    e.SelectNode = selectNode;
                    e.SettingValue = settingValue;
                    e.SettingName = settingName;
                    // The edit state is already cleared at this point, so a handler that calls
                    // ReleaseNode or opens another editor sees no edit in progress.
                    settingChangedHandlers(this, e);
                }
            }
        }

        /// <summary>
        /// 释放编辑状态的TextBox
        /// </summary>
        public void HideTextBox()
        {
            TreeNode selectNode = null;
            string settingValue = "";
            string settingName = "";
            if (m_CurrentTextNode != null)
            {
                // Captured before the field is cleared so the event arguments can still refer to
                // the edited node.
                selectNode = m_CurrentTextNode;
                settingValue = m_CurrentTextNode.TextBox.Text;
                // LostFocus and KeyDown are both unsubscribed here, so opening the same node again
                // adds no extra handler.
                m_CurrentTextNode.TextBox.LostFocus -= new System.EventHandler(this.TextBox_LostFocus);
                // Removing LostFocus before the box is hidden means the focus loss caused by
                // hiding does not call this method a second time.
                m_CurrentTextNode.TextBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
                //处理 TreeNode.Text
                Int32 index = m_CurrentTextNode.Text.IndexOf("=");
                string str = m_CurrentTextNode.Text.Substring(0, index + 1);
                // Puts the edited value back after "Name =" with one space, giving the "Name =
                // value" form that the open path splits at "=" plus two.
                m_CurrentTextNode.Text = str + " " + m_CurrentTextNode.TextBox.Text;
                // Same name extraction as HideComboBox: "Count =" gives "Count".
                settingName = str.TrimEnd('=').TrimEnd(' ');
                //释放TextBox
                m_CurrentTextNode.TextBox.Hide();
                // Taken out of the tree's controls so that the next edit of this node can add it
                // again.
                this.Controls.Remove(m_CurrentTextNode.TextBox);
                //释放完成后置空
                m_CurrentTextNode = null;
                // As with the drop-down, the event is raised on every commit, even if the text is
                // unchanged.
                if (settingChangedHandlers != null)
                {
                    SettingChangedEventArgs e = new SettingChangedEventArgs();
                    e.SelectNode = selectNode;
                    e.SettingValue = settingValue;
                    e.SettingName = settingName;
                    settingChangedHandlers(this, e);
                }
            }
        }
        #endregion
        #region EventHander

        /// <summary>
        /// 响应ComboBox的DropDown的关闭状态
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void ComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            // Picking an item, or just closing the list, commits at once; focus then goes back to
            // the tree so arrow keys and Enter reach OnKeyDown.
            this.HideComboBox();
            this.Focus();
        }

        /// <summary>
        /// 响应TextBox的关闭
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void TextBox_LostFocus(object sender, System.EventArgs e)
        {
            // Clicking or tabbing away from the box commits what was typed.
            this.HideTextBox();
        }

        /// <summary>
        /// 响应TextBox的按键
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter commits here; other keys are typed into the box.
            if (e.KeyCode == Keys.Return)
            {
                // HideTextBox drops the LostFocus handler, so moving focus to the tree on the next
                // line does not trigger a second commit.
                this.HideTextBox();

                this.Focus();
            }
        }
        #endregion
    }

    #region SettingChangedEventArgs 
    /// <summary>
    /// Event处理程序
    /// </summary>
    public delegate void SettingChangedEventHandler(object sender, SettingChangedEventArgs e);
     /// <summary>
     /// Event的参数集合
     /// </summary>
    public class SettingChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The node whose editor was just closed, which for a click is the clicked node.
        /// </summary>
        private TreeNode selectNode;
        private string settingValue;//SettingParameter的值
        private string settingName;//SettingParameter的名称
        /// <summary>
        /// 被选中的Node
        /// </summary>
        public TreeNode SelectNode
        {
            get { return selectNode; }
            set { selectNode = value; } 
        }
        /// <summary>
        /// SettingParameter的值
        /// </summary>
        public string SettingValue
        {
            get { return settingValue; }
            set { settingValue = value; }
        }
        /// <summary>
        /// SettingParameter的名称
        /// </summary>
        public string SettingName
        {
            get { return settingName; }
            set { settingName = value; }
        }
    }
    #endregion
    /// <summary>
    /// 以下拉模式编辑Node.Text的方式
    /// </summary>
    public class DropDownTreeNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Each node owns its own ComboBox; the tree only shows it, hosts it, and removes it again
        /// while that node is being edited.
        /// </summary>
        private ComboBox m_ComboBox = new ComboBox();
        /// <summary>
        /// 编辑Node.Text时的控件
        /// </summary>
        public ComboBox ComboBox
        {
            // Replacing the box also forces DropDownList, so only items in its list can be chosen,
            // never free text.
            set
            {
                this.m_ComboBox = value;
                this.m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            get
            {
                // The style is reapplied on every read, so a style set directly on the box is
                // reset the next time this property is used.
                this.m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                return this.m_ComboBox;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DropDownTreeNode()
            : base()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DropDownTreeNode(string text)
            : base(text)
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DropDownTreeNode(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext context)
            : base(serializationInfo, context)
        {
        }
    }
    /// <summary>
    /// 以文本编辑模式编辑Node.Text的方式
    /// </summary>
    public class TextTreeNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Each node owns its own TextBox; the tree places it beside the node and fills it with the
        /// value part of the node text.
        /// </summary>
        private TextBox m_TextBox = new TextBox();
        /// <summary>
        /// 编辑Node.Text时的控件
        /// </summary>
        public TextBox TextBox
        {
            set { m_TextBox = value; }
            get { return m_TextBox; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public TextTreeNode()
            : base()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public TextTreeNode(string text)
            : base(text)
        {
        }
    }
}
