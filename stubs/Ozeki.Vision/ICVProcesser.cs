// Stands in for the missing Ozeki.Vision library: written from its callers in ComputerVisionDemo.
using System.Collections.Generic;
using System.Drawing;

namespace Ozeki.Vision
{
    /// <summary>
    /// How a detector draws what it found on the frame it returns.
    /// </summary>
    public interface ICVProcesser
    {
        Color DrawColor { get; set; }

        int DrawThickness { get; set; }

        /// <summary>
        /// On, the findings are drawn over the picture; off, over a blank frame of the same size.
        /// </summary>
        bool ShowImage { get; set; }
    }

    /// <summary>
    /// Runs one detector on a frame.
    /// </summary>
    public interface ICVDetector
    {
        /// <summary>
        /// Returns the frame to show; found gets what was detected in it.
        /// </summary>
        Bitmap Process(Bitmap frame, out List<object> found);
    }
}
