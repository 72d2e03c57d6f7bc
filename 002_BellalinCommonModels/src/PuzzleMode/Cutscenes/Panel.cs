/*
 * Pairs a panel id with its captions, kept in the order they were passed to the params argument.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public sealed class Panel
    {
        public Panel(PanelId panelId, params Caption[] captions)
        {
            this.PanelId = panelId;
            this.Captions = captions;
        }

        public PanelId PanelId { get; private set; }
        public Caption[] Captions { get; private set; }
    }
}
