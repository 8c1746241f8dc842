/*
 * Download progress states run from 0 to 4, with None as the zero default.
 */
namespace ZalbeRia
{
	public enum DownloadState
	{
		None,
		WaitHeader,
		Downloading,
		Complete,
		Error
	}
}
