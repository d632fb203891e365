/*
 * Declares an internal class that holds only an empty constructor.
 */
namespace Cube
{
    internal class CronJobsWorker
    {
        public CronJobsWorker()
        {
        }
    }
}
