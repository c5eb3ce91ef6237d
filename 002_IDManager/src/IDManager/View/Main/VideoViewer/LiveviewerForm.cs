using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using static IDManager.DAL.ReaderEvents;
using IDManager.Midware.UImageViewer;
using Ixtelin.Reader.File;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IDManager.View.Main.VideoViewer
{
    public partial class LiveviewerForm : Form, IDisposable
    {
        /// <summary>
        /// May be null. RegisterReaderEvents then does nothing, and the view receives no images.
        /// </summary>
        private Reader _reader;

        /// <summary>
        /// Initialize the LiveviewerForm with a Reader instance and set up event handlers.
        /// </summary>
        public LiveviewerForm(Reader reader)
        {
            this._reader = reader;
            this.InitializeComponent();
            this.Load += delegate (object a, EventArgs c)
            {
                this.CenterToParent();
            };
        }

        /// <summary>
        /// Finalizer to ensure event handlers are unregistered when the object is garbage collected.
        /// </summary>
        ~LiveviewerForm()
        {
            // While handlers are attached, the reader's events keep this form reachable. This
            // therefore runs only after they are removed or the reader itself is unreachable.
            // FormClosed does the unregistration that matters.
            RegisterReaderEvents(false);
        }

        /// <summary>
        /// Helper method to register or unregister all the Reader event handlers.
        /// </summary>
        /// <param name="register">True to register, false to unregister.</param>
        private void RegisterReaderEvents(bool register)
        {
            // Check if the _reader object is not null and if event registration/unregistration is needed.
            if (_reader != null)
            {
                // Register event handlers if 'register' is true, otherwise unregister them.
                if (register)
                {
                    // Events accept duplicate handlers, so registering twice would deliver every
                    // image and code twice. OnLoad registers once.
                    _reader.Events.DeviceDisconnected += Events_DeviceDisconnected;
                    _reader.Events.ReceiveCodes += Events_ReceiveCodes;
                    _reader.Events.ReceiveImage += Events_ReceiveImage;
                    _reader.Events.ReceiveFile += Events_ReceiveFile;
                }
                else
                {
                    // Removing a handler that is not attached is a no-op, so unregistering on
                    // close and again in the finalizer is harmless.
                    _reader.Events.DeviceDisconnected -= Events_DeviceDisconnected;
                    _reader.Events.ReceiveCodes -= Events_ReceiveCodes;
                    _reader.Events.ReceiveImage -= Events_ReceiveImage;
                    _reader.Events.ReceiveFile -= Events_ReceiveFile;
                }

                // Log a debug message indicating whether event handlers were registered or unregistered.
                ZTools.Logger.Debug("RegisterReaderEvents:" + register);
            }
        }

        /// <summary>
        /// Event handler for when a file is received from the Reader.
        /// </summary>
        /// <param name="sender">Event sender (not used in this method).</param>
        /// <param name="e">FileEventArgs containing the received file information.</param>
        private void Events_ReceiveFile(object sender, FileEventArgs e)
        {
            // Only image files are shown; other file types are ignored.
            if (e.FileInfo.FileType == FileType_E.FtypImage)
            {
                ImageExtInfo info = e.FileInfo.ExtInfo.Unpack<ImageExtInfo>();
                ZImage img = new ZImage();
                img.TimeStamp = info.Timestamp.Value;
                img.BankId = (uint)info.BankId.Value;
                img.ImageFormat = info.ImgFormat;
                // The casts narrow without a check: a height of 70000 becomes 4464 as a ushort.
                img.Height = (ushort)info.Height.Value;
                img.Width = (ushort)info.Width.Value;
                // The image gets its own copy of the bytes instead of holding the event's array.
                img.ImageData = new byte[e.FileContent.Length];
                Array.Copy(e.FileContent, img.ImageData, e.FileContent.Length);
                // Reader events may arrive off the UI thread, so both views are updated through
                // InvokeIfRequired.
                ZTools.SynchronizeInvoke.InvokeIfRequired(ucliveViewThumbnail1, c => c.SetImage(img));
                ZTools.SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.SetImage(img, false));
                ZTools.Logger.Debug("Events_ReceiveFile:" + img.BankId);
            }
        }

        /// <summary>
        /// Event handler for when a live image is received from the Reader.
        /// </summary>
        /// <param name="sender">Event sender (not used in this method).</param>
        /// <param name="args">ImageEventArgs containing the received live image.</param>
        private void Events_ReceiveImage(object sender, ImageEventArgs args)
        {
            // Both views receive the same image object; it is not copied.
            ZTools.SynchronizeInvoke.InvokeIfRequired(ucliveViewThumbnail1, c => c.SetImage(args.Image));
            ZTools.SynchronizeInvoke.InvokeIfRequired<UCLiveViewer>(ucLiveViewer1, c => c.SetImage(args.Image, false));
            ZTools.Logger.Debug("Events_ReceiveImage");
        }

        /// <summary>
        /// Event handler for when barcode codes are received from the Reader.
        /// </summary>
        /// <param name="sender">Event sender (not used in this method).</param>
        /// <param name="args">RptCodeEventArgs containing the received barcode codes.</param>
        private void Events_ReceiveCodes(object sender, RptCodeEventArgs args)
        {
            // The main view draws the code outlines, and the thumbnail gets the same code list.
            ZTools.SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.SetPolygon(args.Codes));
            ZTools.SynchronizeInvoke.InvokeIfRequired(ucliveViewThumbnail1, c => c.SetCodes(args.Codes));
        }

        /// <summary>
        /// Event handler for when the Reader is disconnected.
        /// </summary>
        /// <param name="sender">Event sender (not used in this method).</param>
        /// <param name="e">DeviceInfoEventArgs containing information about the disconnected device (not used in this method).</param>
        private void Events_DeviceDisconnected(object sender, DeviceInfoEventArgs e)
        {
            // The sender and DeviceInfoEventArgs parameters are not used in this method.
            ZTools.SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.Clear());
            ZTools.SynchronizeInvoke.InvokeIfRequired(ucliveViewThumbnail1, c => c.ClearImage());
        }

        private void _btnTrigger_Click(object sender, EventArgs e)
        {
            CoreUIManager.Instance.ExecCommand(CommandBank.TurnOnOffTriggerImage(true));
        }

        /// <summary>
        /// Overridden method called when the form is loaded.
        /// </summary>
        /// <param name="e">EventArgs associated with the form load event.</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, which runs the centering delegate from the constructor.
            base.OnLoad(e);

            // Register the Reader events and trigger the image capture command.
            RegisterReaderEvents(true);
            // The trigger command is sent only after the handlers are attached, so the first
            // images and codes it produces are not missed.
            CoreUIManager.Instance.ExecCommand(CommandBank.TurnOnOffTriggerImage(true));
        }

        /// <summary>
        /// Event handler for when the form is closed.
        /// </summary>
        /// <param name="sender">Event sender (not used in this method).</param>
        /// <param name="e">FormClosedEventArgs containing information about the form closing event (not used in this method).</param>
        private void Events_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Turn off image capture and unregister the Reader events.
            // Log a debug message indicating the end of the form's closing event handling.
            // The sender and FormClosedEventArgs parameters are not used in this method.
            CoreUIManager.Instance.ExecCommand(CommandBank.TurnOnOffTriggerImage(false));
            // Trigger-off is sent while the handlers are still attached. After this, reader events
            // no longer reach the controls of the closed form.
            RegisterReaderEvents(false);
            ZTools.Logger.Debug("Events_FormClosed");
        }

    }
}
