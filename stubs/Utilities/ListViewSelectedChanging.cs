// Stand-in for the outside Utilities.ListViewSelectedChanging control, which cannot be had: the list of
// the rankings form, a plain ListView with what its designer sets.
using System.Windows.Forms;

namespace Utilities
{
    public class ListViewSelectedChanging : ListView
    {
    }
}
