/*
 * Prints attendee badges from a BadgeTemplate through a System.Drawing PrintDocument obtained from
 * an IPrintDevice. PrintToPrinter stores the attendee list, resets the page counters and then
 * either starts printing or opens a preview dialog. The document then raises BeginPrint, PrintPage
 * once per page, and EndPrint, and this class handles all three. PrintPage picks the front or back
 * from a page counter, renders the paper into an offscreen bitmap, copies it onto the page, and
 * moves through the list until it is exhausted. EndPrint raises PrintSuccessed for the job; the
 * list and counters are instance state shared by these handlers and are reset by each
 * PrintToPrinter call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public class BadgePrinter:IBadgePrinter
    {
        /// <summary>
        /// Attendees of the current job, set by PrintToPrinter; while it is null, PrintPage draws
        /// nothing and EndPrint raises no event.
        /// </summary>
        private List<PrintAttendee> _printingAttendees;
        /// <summary>
        /// Index of the attendee being printed; it advances after the last page of each badge and
        /// never in preview mode.
        /// </summary>
        private int _attendeeIndex;
        /// <summary>
        /// One-based page counter within the job: with a two-sided template odd values are fronts
        /// and even values are backs, e.g. pages 1 and 2 belong to attendee 0 and pages 3 and 4 to
        /// attendee 1.
        /// </summary>
        private int _printIndex = 1;
        /// <summary>
        /// Set on the first PrintFront or PrintSide call and never cleared, so the paper-width
        /// correction is applied once per BadgePrinter, not once per job.
        /// </summary>
        private bool _corrected;
        public BadgePrinter(BadgeTemplate design,IPrintDevice printDevice)
        {
            Design = design ?? throw new ArgumentNullException(nameof(design));
            PrintDevice = printDevice ?? throw new ArgumentNullException(nameof(printDevice));
            PrintDocument = printDevice.GetPrintDocument();
            
            PrintDocument.BeginPrint += BeginPrint; //生成打印事件和释放的事件
            PrintDocument.PrintPage += PrintPage;
            PrintDocument.EndPrint += EndPrint;
            PrintDocument.OriginAtMargins = true; //从原点去到打印边距，原点默认从非打印区开始
            // Zero margins together with OriginAtMargins put the drawing origin at the paper's
            // corner, so the bitmap drawn at 0,0 lands at the top-left of the badge.
            PrintDocument.DefaultPageSettings.Margins = new Margins(0,0,0,0);
            //纸张为模板的尺寸(百分之一英寸)
            PrintDocument.DefaultPageSettings.PaperSize = new PaperSize(Design.Title, UIHelper.MillimetersToPixel((double)Design.FrontStyle.Width, 100), UIHelper.MillimetersToPixel((double)Design.FrontStyle.Height, 100));
            // StandardPrintController sends pages without the progress dialog a PrintDocument
            // shows by default; PrintToPrinter restores or wraps this controller for each job.
            DefaultPrintController = new StandardPrintController()
            {
                
            };
            PrintDocument.PrintController = DefaultPrintController;
            // The preview dialog reuses the same PrintDocument, so preview pages go through the
            // same BeginPrint, PrintPage and EndPrint handlers.
            DefaultPrintPreviewDialog = new PrintPreviewDialog()
            {
                Document = PrintDocument
            };
        }
        protected PrintDocument PrintDocument { get; private set; }
        protected PrintPreviewDialog DefaultPrintPreviewDialog { get; private set; }
        protected PrintController DefaultPrintController { get; private set; }
        
        protected virtual void BeginPrint(object sender, PrintEventArgs e)
        {
            // Sets the spooler document name at the start of every print or preview pass.
            PrintDocument.DocumentName = "1";
        }

        /// <summary>
        /// True only for two-sided templates on even page numbers; single-sided templates always
        /// print the front.
        /// </summary>
        protected virtual bool IsPrintSide() => Design.HasSide && _printIndex % 2 == 0;
        /// <summary>
        /// After a front page (odd counter) of a two-sided template, another page is always needed
        /// for the back; otherwise more pages follow only when printing for real and attendees
        /// remain. With two attendees, counters 1, 2 and 3 return true, and counter 4, once the
        /// index has reached 2, returns false.
        /// </summary>
        protected virtual bool HasMorePage()
        {
            if (Design.HasSide)
            {
                return _printIndex % 2 == 1 || (!ShowPreview && _attendeeIndex < _printingAttendees.Count);
            }
            return !ShowPreview && _attendeeIndex < _printingAttendees.Count;
        }
        protected virtual void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Nothing to print: HasMorePages keeps its default of false, so the job ends after
            // this empty page.
            if (_printingAttendees == null || _attendeeIndex >= _printingAttendees.Count)
            {
                return;
            }

            // The current quality settings are saved so the finally block hands the Graphics back
            // unchanged even if rendering throws.
            var smoothingMode = e.Graphics.SmoothingMode;
            var interpolationMode = e.Graphics.InterpolationMode;
            var compositingQuality = e.Graphics.CompositingQuality;
            var textRenderingHint = e.Graphics.TextRenderingHint;
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                if (IsPrintSide())
                {
                    PrintSide(e.Graphics, _printingAttendees[_attendeeIndex].Attendee,_printingAttendees[_attendeeIndex].CertificateNo,Design.HasCode() && Design.IsPersonCode);
                }
                else
                {
                    PrintFront(e.Graphics, _printingAttendees[_attendeeIndex].Attendee, _printingAttendees[_attendeeIndex].CertificateNo, Design.HasCode() && Design.IsPersonCode);
                }
                if (!ShowPreview)//如果是预览，不会只打印N个，而且预览只显示背景
                {
                    // The attendee index moves on only after the last page for that attendee:
                    // every page for single-sided templates, and only the back for two-sided ones.
                    if (!Design.HasSide || IsPrintSide())
                    {
                        _attendeeIndex++;
                    }
                }
                // HasMorePage runs after the index advance and before the counter increment, so it
                // sees the counter of the page just drawn.
                e.HasMorePages = HasMorePage();

                _printIndex++;
            }
            finally
            {
                e.Graphics.SmoothingMode = smoothingMode;
                e.Graphics.InterpolationMode = interpolationMode;
                e.Graphics.CompositingQuality = compositingQuality;
                e.Graphics.TextRenderingHint = textRenderingHint;
            }

        }

        /// <summary>
        /// Widens the document's default paper by the absolute horizontal correction, converted
        /// through the page Graphics, and renames it by appending "1". It runs at most once per
        /// instance, and a zero offset only marks it as done.
        /// </summary>
        private void CorrectPrinterOffsetLeft(Graphics g)
        {
            if(_corrected)
                return;//已经纠正过打印机的偏移量，不再纠正
            _corrected = true;//下次就不纠正偏移量了
            if(Design.CorrectPrintOffsetX.Equals(0d))
                return;//打印设置偏移量为0，不用再次纠正偏移量了
            var topPaperSize = PrintDocument.DefaultPageSettings.PaperSize;
            var left = topPaperSize.Width + Math.Abs(g.CovertMillimetersToGraphicsSize(true, Design.CorrectPrintOffsetX));
            var top = topPaperSize.Height;
            var correctedPaperSize = new PaperSize(topPaperSize.PaperName + "1",(int)left,top);
            PrintDocument.DefaultPageSettings.PaperSize = correctedPaperSize;
        }
        /// <summary>
        /// 打印正面
        /// </summary>
        /// <param name="g">打印的图纸</param>
        /// <param name="attendee">参加者</param>
        /// <param name="certificateNo">证件号码，身份证号码</param>
        /// <param name="active">人员是否有效</param>
        protected virtual void PrintFront(Graphics g, Attendee attendee,string certificateNo,bool active)
        {
            CorrectPrinterOffsetLeft(g);
            // Copies the template's BventId onto the front style when they differ, so the style
            // renders with the template's value.
            if (Design.FrontStyle.BventId != Design.BventId)
            {
                Design.FrontStyle.BventId = Design.BventId;
            }
            PrintPaperToGraphics(g, Design.FrontStyle, certificateNo, active, attendee, Design.CorrectPrintOffsetX, Design.CorrectPrintOffsetX);
        }

        /// <summary>
        /// 纸张先绘制到位图，再按毫米尺寸(百分之一英寸)印到打印的画布：libgdiplus 在打印机的画布上绘制的文字错位、被截断
        /// </summary>
        private static void PrintPaperToGraphics(Graphics g, BadgePaper paper, string certificateNo, bool active, Attendee attendee, double offsetX, double offsetY)
        {
            // The bitmap grows by the absolute offsets so content shifted by the correction still
            // fits; e.g. a 90 x 54 mm paper with 3 mm offsets gives a 93 x 57 mm bitmap.
            double width = (double)paper.Width + Math.Abs(offsetX), height = (double)paper.Height + Math.Abs(offsetY);
            // The bitmap is sized with MillimetersToPixel's default scale, while the destination
            // rectangle below uses a scale of 100, so DrawImage resamples the bitmap to the page
            // size.
            using (var image = new Bitmap(UIHelper.MillimetersToPixel(width), UIHelper.MillimetersToPixel(height)))
            {
                using (var bg = Graphics.FromImage(image))
                {
                    // The paper draws with events disabled, and the bitmap Graphics is disposed
                    // before the image is copied onto the page.
                    paper.PrintCanvasToGraphics(bg, disableEvent: true, certificateNo, active, attendee, offsetX, offsetY);
                }
                g.DrawImage(image, 0, 0, UIHelper.MillimetersToPixel(width, 100), UIHelper.MillimetersToPixel(height, 100));
            }
        }

        /// <summary>
        /// 打印背面
        /// </summary>
        /// <param name="g">打印的图纸</param>
        /// <param name="attendee">参加者</param>
        /// <param name="certificateNo">证件号码，身份证号码</param>
        /// <param name="active">人员是否有效</param>
        protected virtual void PrintSide(Graphics g, Attendee attendee,string certificateNo,bool active)
        {
            CorrectPrinterOffsetLeft(g);

            // Same BventId sync as the front, applied to the back style.
            if (Design.SideStyle.BventId != Design.BventId)
            {
                Design.SideStyle.BventId = Design.BventId;
            }
                
            PrintPaperToGraphics(g, Design.SideStyle, certificateNo, active, attendee, Design.CorrectPrintOffsetX, Design.CorrectPrintOffsetX);
        }
        protected virtual void EndPrint(object sender, PrintEventArgs e)
        {
            // With no attendees there is nothing to report, so no event is raised.
            if (_printingAttendees == null || _printingAttendees.Count == 0)
            {
                return;
            }
            // The event carries only the first attendee of the list and the PrintAction, and it is
            // raised after previews as well as after real printing.
            OnPrintSuccessed(new PrintSucceedEventArgs(
                _printingAttendees[0].Attendee,Design,PrintDevice,e.PrintAction));
        }

        protected virtual void OnPrintSuccessed(PrintSucceedEventArgs e)
        {
            PrintSuccessed?.Invoke(this,e);
        }
        /// <summary>
        /// 打印工牌到打印机
        /// </summary>
        /// <param name="_printAttendees">要打印的参加者</param>
        public virtual void PrintToPrinter(List<PrintAttendee> _printAttendees,
            bool showStatusDialog = false,
            string dialogTitle = "")
        {
            // Counters are reset here rather than in BeginPrint, so each call starts at the first
            // attendee's front.
            _printingAttendees = _printAttendees ?? throw new ArgumentNullException("join");
            _printIndex = 1;
            _attendeeIndex = 0;
            // Two-sided templates request duplex printing so each front and back pair lands on one
            // card; single-sided templates print simplex.
            PrintDocument.PrinterSettings.Duplex = Design.HasSide ? Duplex.Horizontal : Duplex.Simplex;
            if (showStatusDialog)
            {
                // The status dialog wraps the default controller rather than replacing it, and the
                // next call without a dialog puts the default controller back.
                PrintDocument.PrintController = new PrintControllerWithStatusDialog(DefaultPrintController,dialogTitle);
            }
            else
            {
                PrintDocument.PrintController = DefaultPrintController;
            }
            if (ShowPreview)
            {
                // In preview mode the modal dialog renders the pages instead; the index never
                // advances there, so only the first attendee is shown.
                DefaultPrintPreviewDialog.ShowDialog(ClientRuntimes.MainForm);;
            }
            else
            {
                PrintDocument.Print();

            }
        }

        /// <summary>
        /// 当前打印的工牌模板设计
        /// </summary>
        public BadgeTemplate Design { get; private set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string CertificateNo { get; set; }

        public IPrintDevice PrintDevice { get; private set; }
        /// <summary>
        /// 预览之后不打印
        /// </summary>
        public bool ShowPreview { get; set; } 
        /// <summary>
        /// 工牌的打印成功的事件
        /// </summary>
        public event EventHandler<PrintSucceedEventArgs> PrintSuccessed;
    }
}
