using System.Drawing;

namespace AppClient
{
    /// <summary>
    /// A page the main window drives: InitilFrom once the device data is there, RefreshForm
    /// whenever it changed.
    /// </summary>
    public interface IForm
    {
        void InitilFrom();
        void RefreshForm();
    }

    /// <summary>
    /// A page whose slider track colour follows the chosen colour.
    /// </summary>
    public interface IColorForm
    {
        void SetColor(Color c);
    }

    /// <summary>
    /// A page that shows its texts in CSysMess.SysLang.
    /// </summary>
    public interface ILangForm
    {
        void SetLanguage();
    }
}
