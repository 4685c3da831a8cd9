/*
 * Groups the detail data: major and minor mistake arrays plus one notes block.
 */
namespace ObroRen.Models
{
    public class DetailViewModel
    {

        public MinorMistakesViewModel[] MinorMistakes { get; set; }
        public MajorMistakesViewModel[] MajorMistakes { get; set; }
        public NotesViewModel Notes { get; set; }
    }
}
