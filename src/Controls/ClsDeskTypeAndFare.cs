/*
 * Plain data pair that links one desk type name with its fare.
 */
namespace BelbeTix.Controls
{
    public class ClsDeskTypeAndFare
    {
        public string DeskType;
        public double DeskFare;

        public ClsDeskTypeAndFare(string deskType, double deskFare)
        {
            DeskType = deskType; DeskFare = deskFare;
        }
    }
}
