namespace Renvenia.View
{
    /// <summary>
    /// Ein Menü: liegt über dem Fenster; ein darüber geöffnetes Menü verdeckt es
    /// </summary>
    public interface IMenuTyp
    {
        /// <summary>
        /// True while another menu lies over this one.
        /// </summary>
        bool MenuCovered { get; set; }
    }
}
