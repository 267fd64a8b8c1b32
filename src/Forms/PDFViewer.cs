using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算单 PDF 查看：调用方设置 webBrowser1.Url 后 ShowDialog
    /// </summary>
    public partial class PDFViewer : Form
    {
        public PDFViewer()
        {
            InitializeComponent();
        }
    }
}
