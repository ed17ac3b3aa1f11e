/*
 * Builds a help dialog that lists sample regular-expression patterns, each beside a description of
 * the words it matches. InitializeComponent must run first, because it creates the list view that
 * the constructor fills.
 */
using System.Windows.Forms;

namespace RegularLanguages
{
    public partial class RegexHelpForm : Form
    {
        public RegexHelpForm()
        {
            InitializeComponent();

            //  Unchanging templates.
            regexListView.Items.Add("a").SubItems.Add("Matches words containing character a.");
            // The anchors ^ and $ tie a pattern to the start and end of the word. Without them, as
            // in the row above, the pattern matches anywhere inside the word.
            regexListView.Items.Add("^ab").SubItems.Add("Matches words starting with ab.");
            regexListView.Items.Add("ab$").SubItems.Add("Matches words ending with ab.");
            regexListView.Items.Add("^.$").SubItems.Add("Matches a single character.");
            // The doubled backslashes are C# string escapes, so the list shows \w\w.
            regexListView.Items.Add("\\w\\w").SubItems.Add("Matches words with at least two word characters.");
            regexListView.Items.Add("^\\d\\d\\d$").SubItems.Add("Matches three digit numbers.");
            regexListView.Items.Add("^[ac]..$").SubItems.Add("Matches words with three characters, starting with a or c.");
            regexListView.Items.Add("^[a-c]..$").SubItems.Add("Matches words with three characters, starting with a, b or c.");
            regexListView.Items.Add("^a*$").SubItems.Add("Matches words that contain only character a.");
            regexListView.Items.Add("^b+$").SubItems.Add("Matches words that contain only character b (at least one).");
            // {2,5} repeats the preceding character two to five times, so exactly the four listed
            // words match.
            regexListView.Items.Add("^c{2,5}$").SubItems.Add("Matches words: cc, ccc, cccc, ccccc.");
            regexListView.Items.Add("^(ab){2,3}$").SubItems.Add("Matches words: abab and ababab.");
        }
    }
}
