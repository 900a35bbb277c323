/*
 * Plain holder for a file association's extension, program ID, description and executable path.
 */
using System.Windows.Forms;

namespace pickle.core.tools
{
    public class FileAssociation
    {
        public string Extension { get; set; }
        public string ProgId { get; set; }
        public string FileTypeDescription { get; set; }
        public string ExecutableFilePath { get; set; }
    }
}
