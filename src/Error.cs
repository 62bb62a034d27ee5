/*
 * Holds an error's id, name and message in a mutable record; each property reads and writes its
 * own private field, with no checks.
 */
namespace RenraVik
{
    public class Error
    {
        private int errorId;
        private string errorName;
        private string errorMessage;
        public int id
        {
            get => errorId;
            set => errorId = value;
        }
        public string name
        {
            get => errorName;
            set => errorName = value;
        }
        public string message
        {
            get => errorMessage;
            set => errorMessage = value;
        }
    }
}
