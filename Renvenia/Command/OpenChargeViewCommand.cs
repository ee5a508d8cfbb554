using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// 打开批次页面Command入口
    /// </summary>
    public class OpenChargeViewCommand : OpenViewCommand
    {
        private int m_Index;

        public OpenChargeViewCommand(int index) : base()
        {
            m_Index = index;
        }

        /// <summary>
        /// 构建新的视图
        /// </summary>
        protected override System.Windows.FrameworkElement createNewView()
        {
            return new ChargenView() { Index = m_Index };
        }
    }
}
