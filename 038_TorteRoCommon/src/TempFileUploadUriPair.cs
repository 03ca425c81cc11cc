/*
 * Immutable pair of a temporary file name and an upload URI: only the two-argument constructor
 * sets them, through private setters, and neither value is checked, so nulls are kept as given.
 */
namespace TorteRo.Common
{
    public class TempFileUploadUriPair
    {
        private string _tempFileName;
        private string _uploadUri;

        private TempFileUploadUriPair()
        {
        }

        public TempFileUploadUriPair(string tempFileName, string uploadUri)
        {
            this.TempFileName = tempFileName;
            this.UploadUri = uploadUri;
        }

        public string TempFileName
        {
            get { return _tempFileName; }
            private set { _tempFileName = value; }
        }

        public string UploadUri
        {
            get { return _uploadUri; }
            private set { _uploadUri = value; }
        }
    }
}
