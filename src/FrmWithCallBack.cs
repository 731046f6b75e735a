/*
 * An empty UIForm subclass; FrmTemplate hosts one as a borderless child.
 */
using Sunny.UI;

namespace Obsalin
{
    public class FrmWithCallBack : UIForm
    {
    }
}
