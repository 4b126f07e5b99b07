// Stand-in for the image-composer COM service (coclass CDCImgComposerClass of the RalriBex type
// library), which builds the Result View clips in the background. A [ComImport] class can't be
// created under Mono, so this managed class takes its place: it counts the registered tasks.
using System.Threading;

namespace RalriBex
{
    public class CDCImgComposerClass
    {
        // One service behind every instance: the main window and each Customize Review share it.
        private static int s_iNumOfTasks = 0;

        /// <summary>Tasks registered and not yet done.</summary>
        public int NumOfTasks
        {
            get { return s_iNumOfTasks; }
        }

        /// <summary>Shows or hides the service's own window (it has none here).</summary>
        public bool Show
        {
            set { }
        }

        /// <summary>Registers one clip task (the serialized composer source); returns its id.</summary>
        public int RegisterTask(object vtCompsitSource)
        {
            return Interlocked.Increment(ref s_iNumOfTasks);
        }
    }
}
