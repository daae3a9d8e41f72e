using System.Windows.Forms;

namespace CommonClassLibrary
{
    public partial class CommonClass
    {
        /// <summary>
        /// The text box the message views write into (see CommonUtilsClass.DisplayData).
        /// </summary>
        public class MyRichTextBox : RichTextBox
        {
        }
    }
}
