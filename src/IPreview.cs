/*
 * Declares an empty internal class with no members.
 */
using System.Windows.Forms;

namespace MelvaZo
{
    internal class IPreview
    {
    }
}
