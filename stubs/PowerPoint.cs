// Stand-in for Microsoft Office PowerPoint's interop library (Microsoft.Office.Interop.PowerPoint),
// which needs PowerPoint installed on Windows. It keeps the real API's names and shapes for the
// members MivoTo calls: it opens a presentation file, runs a slide show over its slides and moves
// through them, and raises PresentationClose on Close. It renders nothing.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);

    public class ApplicationClass
    {
        public event EApplication_PresentationCloseEventHandler PresentationClose;

        public ApplicationClass()
        {
            Presentations = new Presentations(this);
        }

        public Presentations Presentations { get; private set; }

        public void Quit()
        {
            Presentations = new Presentations(this);
        }

        internal void raisePresentationClose(Presentation pres)
        {
            if (PresentationClose != null)
            {
                PresentationClose(pres);
            }
        }
    }

    public class Presentations
    {
        private readonly ApplicationClass application;

        internal Presentations(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>
        /// Fails as PowerPoint does when the file is missing. A .pptx counts its slides from the
        /// package's ppt/slides/slideN.xml parts; a file that is no package counts as one slide.
        /// </summary>
        public Presentation Open(string FileName)
        {
            if (!File.Exists(FileName))
            {
                throw new COMException("PowerPoint could not open the file " + FileName);
            }
            int slides = 1;
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(FileName))
                {
                    slides = Math.Max(1, zip.Entries.Count(e => e.FullName.StartsWith("ppt/slides/slide") && e.FullName.EndsWith(".xml")));
                }
            }
            catch (InvalidDataException)
            {
            }
            return new Presentation(application, slides);
        }
    }

    public class Presentation
    {
        private readonly ApplicationClass application;

        internal Presentation(ApplicationClass application, int slideCount)
        {
            this.application = application;
            SlideShowSettings = new SlideShowSettings(this, slideCount);
        }

        public SlideShowSettings SlideShowSettings { get; private set; }

        public SlideShowWindow SlideShowWindow { get; internal set; }

        public void Close()
        {
            application.raisePresentationClose(this);
            SlideShowWindow = null;
        }
    }

    public class SlideShowSettings
    {
        private readonly Presentation presentation;
        private readonly int slideCount;

        internal SlideShowSettings(Presentation presentation, int slideCount)
        {
            this.presentation = presentation;
            this.slideCount = slideCount;
        }

        public SlideShowWindow Run()
        {
            presentation.SlideShowWindow = new SlideShowWindow(new SlideShowView(slideCount));
            return presentation.SlideShowWindow;
        }
    }

    public class SlideShowWindow
    {
        internal SlideShowWindow(SlideShowView view)
        {
            View = view;
        }

        public float Width { get; set; }
        public float Height { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public SlideShowView View { get; private set; }
    }

    public class SlideShowView
    {
        private readonly int slideCount;

        internal SlideShowView(int slideCount)
        {
            this.slideCount = slideCount;
            CurrentShowPosition = 1;
        }

        public int CurrentShowPosition { get; private set; }

        public void Next()
        {
            CurrentShowPosition = Math.Min(slideCount, CurrentShowPosition + 1);
        }

        public void Previous()
        {
            CurrentShowPosition = Math.Max(1, CurrentShowPosition - 1);
        }
    }
}
