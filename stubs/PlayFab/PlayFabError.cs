// Stand-in for the PlayFab client service (not rebuilt): the error that a failed call answers with.
namespace PlayFab
{
    public class PlayFabError
    {
        public string ErrorMessage;

        public string GenerateErrorReport()
        {
            return ErrorMessage;
        }
    }
}
