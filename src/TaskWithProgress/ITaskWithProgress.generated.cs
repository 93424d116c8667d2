/*
 * Runs work, reporting through a progress handler, and returns an untyped object.
 */
namespace ZalsaRen.Integration.Sanction.TaskWithProgress
{
	using ZalsaRen.Integration.Sanction.ComFacade;
	
	
	public interface ITaskWithProgress
	{
		object Execute(IProgressHandler progressHandler);
	}
}
