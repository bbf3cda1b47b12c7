using System.Windows.Forms;

namespace BarCode
{
}
