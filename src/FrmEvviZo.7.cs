namespace Obsalin
{
    public partial class FrmEvviZo : FrmWithCallBack
    {

    }
}
