/*
 * Abstracts resource access: an implementer returns a Stream for a given path string.
 */
using System.IO;
namespace WELDAZO
{
	public interface IResLoad
	{
		Stream GetStream(string path);
	}
}
