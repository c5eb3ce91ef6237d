/*
 * A reader-connected window that shows images from the device in two large display panes, a
 * capture box and sixteen "latest" thumbnails. After the form is shown it creates a temp folder
 * and starts a background worker. The worker asks the reader for its file list, then requests each
 * image file in turn, newest first, waiting on signals raised by the reader's event handlers,
 * which save each file into the temp folder. Each saved file is handed back to the UI thread to
 * fill one thumbnail slot, whose file name gives the bank and read-type labels. Clicks, drags and
 * the context menu copy any source box into a display pane, and colored frame borders (blue, cyan)
 * mark which box each pane currently shows.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using iVision.UI;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Device.VS600;
using static IDManager.DAL.ReaderEvents;
using IDManager.Properties;
using IDManager.View.Common.View.PictureViewer;
using IDManager.ZComponent;
using Ixtelin.Reader.File;
using ZTools;

namespace IDManager.View.Main.PictureViewer
{
  public class PictureViewerForm : WindowForm
  {
    #region フィールド宣言
    /// <summary>
    /// Size bounds for images opened from disk in OpenFileDialogImageFile; both ends are inclusive.
    /// The minimums are the sensor minimums divided by the Bayer multiple, while the maximums are
    /// the raw sensor maximums.
    /// </summary>
    uint IMAGE_HEIGHT_MIN = ImageSensor.HMin / (uint)ImageSensor.BayerMultiple;
    uint IMAGE_HEIGHT_MAX = ImageSensor.HMax;
    uint IMAGE_WIDTH_MIN = ImageSensor.WMin / (uint)ImageSensor.BayerMultiple;
    uint IMAGE_WIDTH_MAX = ImageSensor.WMax;


    /// <summary>
    /// Em size of the reader-name text that CreateInfoDrawImage draws onto the image.
    /// </summary>
    private const int IMAGE_INFO_FONT_SIZE = 30;
    /// <summary>
    /// Width of the white outline stroked around each glyph, so the black text stays readable on
    /// both light and dark images.
    /// </summary>
    private const float STRING_DRAW_PEN_SIZE = 3.0f;
    private const float DATETIME_RIGHT_MARGIN = 5.0f;

    /// <summary>
    /// These two colors are frame borders and also keys: SetFrameBorderColorPictureBox and
    /// ClearFrameBorderPictureBoxes compare against them to decide which display pane a call is
    /// about.
    /// </summary>
    private static readonly Color VIEW_DISPLAY1_COLOR = Color.Blue;
    private static readonly Color VIEW_DISPLAY2_COLOR = Color.Cyan;
    /// <summary>
    /// Text colors of a thumbnail's read-type label, chosen by GetReadTypeLabelForColor; Capture
    /// and unknown types fall back to black.
    /// </summary>
    private static readonly Color LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_SUCCESS = Color.LimeGreen;
    private static readonly Color LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_WARN = Color.Orange;
    private static readonly Color LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_ERROR = Color.Red;
    private static readonly Color LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_NG = Color.Red;

    #region Event

    /// <summary>
    /// Image entries of the last file list, newest first. Events_GetFileListResponse rebuilds it
    /// under the write lock, and the worker takes the reference under the read lock.
    /// </summary>
    private List<ImageFileInfo> _Files = new List<ImageFileInfo>();
    /// <summary>
    /// Signaled by Events_GetFileListResponse once _Files is rebuilt; the worker resets it before
    /// each list request so a stale signal cannot end its wait.
    /// </summary>
    private AutoResetEvent _ReceiveFileListEvent = new AutoResetEvent(false);
    /// <summary>
    /// Signaled by Events_ReceiveFile after a requested file has been written to the temp folder;
    /// the worker resets it before each GetFile request.
    /// </summary>
    private AutoResetEvent _ReceiveFileEvent = new AutoResetEvent(false);
    private ReaderWriterLockSlim _ReaderWriterLockSlim = new ReaderWriterLockSlim();

    #endregion

    /// <summary>
    /// Thumbnail file names look like three digits, a letter, two digits and .bmp or .jpg, for
    /// example "012_S_03.bmp". Group 2 is the read-type letter and group 3 the bank number.
    /// </summary>
    private const string REGEX_PATTERN_IMAGE_FIlE_NAME = @"^(\d{3})_([a-zA-Z])_(\d{2})\.(bmp|jpg)$";
    /// <summary>
    /// Read-type letters compared exactly in GetReadType. The regex ignores case, so a lowercase
    /// letter still matches the pattern but yields no read type.
    /// </summary>
    private const string IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_SUCCESS = @"S";
    private const string IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_WARN = @"W";
    private const string IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_ERROR = @"E";
    private const string IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_NG = @"N";
    private const string IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_CAPUTURE = @"C";

    /// <summary>
    /// Leading character stripped from the bank digits, so "03" becomes "3". A bank of "00" becomes
    /// an empty string.
    /// </summary>
    private const char TRIM_FILENAME_BANK = '0';

    private readonly Regex _imageFileNameRegex = new Regex(REGEX_PATTERN_IMAGE_FIlE_NAME,
        RegexOptions.IgnoreCase);
    private PictureViewerFormSettings _settings;
    private IDManager.DAL.Reader _reader;
    private Image _disp1Image;
    private Image _disp2Image;
    /// <summary>
    /// Temp folder that the downloaded thumbnails are written to; OnShown sets it, and
    /// GetTempFilePath resolves file names inside it.
    /// </summary>
    private string _tempPath;
    private string _updateErrorMessage;
    /// <summary>
    /// Left-button press point for a possible drag; Point.Empty means no drag is pending, so a
    /// press exactly at (0,0) never starts one.
    /// </summary>
    private Point _mouseDownPos;
    /// <summary>
    /// Non-empty only while the worker is downloading the list. Events_ReceiveFile uses it to tell
    /// a list file (save to temp) from a capture (show at once).
    /// </summary>
    private string _CurrentFileName;
    /// <summary>
    /// The box a drag started from; it is set only while DoDragDrop runs, so DisplayDragDrop
    /// ignores bitmaps dragged in from outside this form.
    /// </summary>
    private FrameBorderPictureBox _dragPictureBox;
    /// <summary>
    /// Source box currently shown in display 1 (blue) and display 2 (cyan); null when that pane
    /// shows an opened file or nothing.
    /// </summary>
    private FrameBorderPictureBox _viewDisp1PictureBox;
    private FrameBorderPictureBox _viewDisp2PictureBox;
    /// <summary>
    /// The sixteen thumbnail slots built in OnLoad; index 0 receives the newest file.
    /// </summary>
    private LatestPictureControlGroup[] _latestPictureControlGroups;
    /// <summary>
    /// Re-entrancy guard for ShowErrorMessage while its message box is open.
    /// </summary>
    private bool _showErrorMessage;
    #endregion

    #region コントロール
    private IContainer components;
    private Label _labelDisp1;
    private CheckBox _checkBoxInfoDisp1;
    private Button _buttonOpenDisp1;
    private Button _buttonSaveDisp1;
    private Label _labelDisp2;
    private CheckBox _checkBoxInfoDisp2;
    private Button _buttonOpenDisp2;
    private Button _buttonSaveDisp2;
    private GroupBox _groupBoxCapture;
    private Button _buttonCapture;
    private ComboBox _comboBoxBankNo;
    private FrameBorderPictureBox _pictureBoxCapture;
    private Panel _panelDisp1;
    private Panel _panelDisp2;
    private BackgroundWorker _bgWorkerReader;
    private ContextMenuStrip _contextMenuStrip;
    private ToolStripMenuItem _toolStripMenuItemDisp1;
    private ToolStripMenuItem _toolStripMenuItemDisp2;
    private ToolTip _toolTip;
    private Button _btnRefresh;
    private Panel _panelRead;
    private GroupBox _groupBoxLatest;
    private FrameBorderCenterZoomPictureBox _pictureBoxDisp1;
    private FrameBorderCenterZoomPictureBox _pictureBoxDisp2;
    private Panel _panelLatest;
    private Label _labelLatestBank1;
    private FrameBorderPictureBox _pictureBoxLatest1;
    private Panel _panelLatest1;
    private Label _labelLatestReadType1;
    private FlowLayoutPanel _flowLayoutPanelLatest;
    private Panel _lineLatest1;
    private Panel _panelLatest7;
    private Panel _lineLatest7;
    private Label _labelLatestReadType7;
    private FrameBorderPictureBox _pictureBoxLatest7;
    private Label _labelLatestBank7;
    private Panel _panelLatest8;
    private Panel _lineLatest8;
    private Label _labelLatestReadType8;
    private FrameBorderPictureBox _pictureBoxLatest8;
    private Label _labelLatestBank8;
    private Panel _panelLatest9;
    private Panel _lineLatest9;
    private Label _labelLatestReadType9;
    private FrameBorderPictureBox _pictureBoxLatest9;
    private Label _labelLatestBank9;
    private Panel _panelLatest10;
    private Panel _lineLatest10;
    private Label _labelLatestReadType10;
    private FrameBorderPictureBox _pictureBoxLatest10;
    private Label _labelLatestBank10;
    private Panel _panelLatest11;
    private Label _labelLatestReadType11;
    private FrameBorderPictureBox _pictureBoxLatest11;
    private Label _labelLatestBank11;
    private Panel _panelLatest12;
    private Panel _lineLatest12;
    private Label _labelLatestReadType12;
    private FrameBorderPictureBox _pictureBoxLatest12;
    private Label _labelLatestBank12;
    private Panel _panelLatest13;
    private Panel _lineLatest13;
    private Label _labelLatestReadType13;
    private FrameBorderPictureBox _pictureBoxLatest13;
    private Label _labelLatestBank13;
    private Panel _panelLatest14;
    private Panel _lineLatest14;
    private Label _labelLatestReadType14;
    private FrameBorderPictureBox _pictureBoxLatest14;
    private Label _labelLatestBank14;
    private Panel _panelLatest15;
    private Panel _lineLatest15;
    private Label _labelLatestReadType15;
    private FrameBorderPictureBox _pictureBoxLatest15;
    private Label _labelLatestBank15;
    private Panel _panelLatest16;
    private Label _labelLatestReadType16;
    private FrameBorderPictureBox _pictureBoxLatest16;
    private Label _labelLatestBank16;
    private Panel _panelLatest2;
    private Panel _lineLatest2;
    private Label _labelLatestReadType2;
    private FrameBorderPictureBox _pictureBoxLatest2;
    private Label _labelLatestBank2;
    private Panel _panelLatest3;
    private Panel _lineLatest3;
    private Label _labelLatestReadType3;
    private FrameBorderPictureBox _pictureBoxLatest3;
    private Label _labelLatestBank3;
    private Panel _panelLatest4;
    private Panel _lineLatest4;
    private Label _labelLatestReadType4;
    private FrameBorderPictureBox _pictureBoxLatest4;
    private Label _labelLatestBank4;
    private Panel _panelLatest5;
    private Panel _lineLatest5;
    private Label _labelLatestReadType5;
    private FrameBorderPictureBox _pictureBoxLatest5;
    private Label _labelLatestBank5;
    private Panel _panelLatest6;
    private Panel _lineLatest6;
    private Label _labelLatestReadType6;
    private FrameBorderPictureBox _pictureBoxLatest6;
    private Label _labelLatestBank6;
    private PictureBox _pictureBoxLatestTopIcon;
    private Panel _lineLatest11;
    private Panel _lineLatest16;
    #endregion

    #region 構築・破棄

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="reader"></param>
    /// <exception cref="ArgumentException">
    /// <list type="bullet">
    /// <item>
    /// reader パラメータが null 値です。
    /// </item>
    /// </list>
    /// </exception>
    public PictureViewerForm(IDManager.DAL.Reader reader)
    {
      // Creates the controls and wires all handlers; nothing else in the constructor may touch
      // controls before this.
      InitializeComponent();

      // 親フォーム(＝Owner)の中央に自分を位置させる
      this.Load += (sender, args) =>
                   {
                     // Runs on Load, when Owner is known, so the form centers on its owner.
                     this.CenterToParent();
                   };

      // Items "1" to "16"; a selected index maps to bank index + 1 in the capture click.
      _comboBoxBankNo.Items.AddRange(Enumerable.Range(1, 16).Select(x => x.ToString()).ToArray());
      _reader = reader;
      // The #define DEBUG at the top of the file keeps this assert even in builds where DEBUG is
      // otherwise not defined.
      Debug.Assert(_reader != null);
    }
    /// <summary>
    /// Losing the device closes the viewer, since every command it sends goes to that reader.
    /// </summary>
    void Events_DeviceDisconnected(object sender, DeviceInfoEventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Besides the designer components, this releases every image the form owns: both display
    /// backing images and the images held by all picture boxes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      if (disposing && _reader != null)
      {
        // Unhooks the reader events so the reader no longer calls into this disposed form.
        RegisterReaderEvents(false);
      }

      if (disposing && _disp1Image != null)
      {
        _disp1Image.Dispose();
      }

      if (disposing && _disp2Image != null)
      {
        _disp2Image.Dispose();
      }

      if (disposing)
      {
        // Passing null through SetPictureBoxImage disposes the image each box held.
        SetPictureBoxImage(_pictureBoxDisp1, null);
        SetPictureBoxImage(_pictureBoxDisp2, null);
        SetPictureBoxImage(_pictureBoxCapture, null);

        foreach (var pictureBox in _latestPictureControlGroups.Select(t => t.PictureBox))
        {
          SetPictureBoxImage(pictureBox, null);
        }
      }

      base.Dispose(disposing);
    }
    #endregion

    #region イベント
    protected override void OnLoad(EventArgs e)
    {
      // 表示前はOpacity=0にしておく。(Shownイベントハンドラで100に戻す)
      Opacity = 0.0;

      // Reader events are hooked before the form is shown, so capture results and list responses
      // are handled from this point on.
      RegisterReaderEvents(true);

      // Index 0 selects bank 1 as the default capture bank.
      _comboBoxBankNo.SelectedIndex = 0;
      _pictureBoxDisp1.AllowDrop = true;
      _pictureBoxDisp2.AllowDrop = true;

      _pictureBoxDisp1.FrameBorderColor = VIEW_DISPLAY1_COLOR;
      _pictureBoxDisp2.FrameBorderColor = VIEW_DISPLAY2_COLOR;

      // Slot order matters: DoWork fills slot n-1 with the n-th received file, and _Files is
      // sorted newest first, so slot 1 is the newest image.
      _latestPictureControlGroups = new[]
      {
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest1,
          BankLabel = this._labelLatestBank1,
          ReadTypeLabel = this._labelLatestReadType1,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest2,
          BankLabel = this._labelLatestBank2,
          ReadTypeLabel = this._labelLatestReadType2,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest3,
          BankLabel = this._labelLatestBank3,
          ReadTypeLabel = this._labelLatestReadType3,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest4,
          BankLabel = this._labelLatestBank4,
          ReadTypeLabel = this._labelLatestReadType4,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest5,
          BankLabel = this._labelLatestBank5,
          ReadTypeLabel = this._labelLatestReadType5,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest6,
          BankLabel = this._labelLatestBank6,
          ReadTypeLabel = this._labelLatestReadType6,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest7,
          BankLabel = this._labelLatestBank7,
          ReadTypeLabel = this._labelLatestReadType7,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest8,
          BankLabel = this._labelLatestBank8,
          ReadTypeLabel = this._labelLatestReadType8,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest9,
          BankLabel = this._labelLatestBank9,
          ReadTypeLabel = this._labelLatestReadType9,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest10,
          BankLabel = this._labelLatestBank10,
          ReadTypeLabel = this._labelLatestReadType10,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest11,
          BankLabel = this._labelLatestBank11,
          ReadTypeLabel = this._labelLatestReadType11,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest12,
          BankLabel = this._labelLatestBank12,
          ReadTypeLabel = this._labelLatestReadType12,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest13,
          BankLabel = this._labelLatestBank13,
          ReadTypeLabel = this._labelLatestReadType13,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest14,
          BankLabel = this._labelLatestBank14,
          ReadTypeLabel = this._labelLatestReadType14,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest15,
          BankLabel = this._labelLatestBank15,
          ReadTypeLabel = this._labelLatestReadType15,
        },
        new LatestPictureControlGroup
        {
          PictureBox = this._pictureBoxLatest16,
          BankLabel = this._labelLatestBank16,
          ReadTypeLabel = this._labelLatestReadType16,
        }
      };

      // Must follow the array creation, because it walks _latestPictureControlGroups to reset
      // every slot.
      ClearLatestPictureControls();

      // OnLoad処理。
      base.OnLoad(e);
    }

    /// <summary>
    /// Forces a .bmp name built from the source file name, for example "012_S_03.jpg" becomes
    /// "012_S_03.bmp". With no file name, GetFileNameWithoutExtension returns null and the
    /// suggestion is just ".bmp".
    /// </summary>
    private static void InitializeSaveDialog(string fileName)
    {
      FileDialogManager.Filter = @"Bmp files (*.bmp)|*.bmp";
      FileDialogManager.DefaultExt = @".bmp";
      FileDialogManager.FileName = Path.GetFileNameWithoutExtension(fileName) + ".bmp";
    }

    private static void InitializeOpenDialog()
    {
      FileDialogManager.Filter = @"Bmp files (*.bmp)|*.bmp";
    }

    /// <summary>
    /// Adds or removes the same three handlers; OnLoad registers them and Dispose removes them.
    /// </summary>
    private void RegisterReaderEvents(bool register)
    {
      if (_reader != null)
      {
        if (register)
        {
          _reader.Events.DeviceDisconnected += Events_DeviceDisconnected;
          _reader.Events.ReceiveFile += Events_ReceiveFile;
          _reader.Events.GetFileListResponse += Events_GetFileListResponse;
        }
        else
        {
          _reader.Events.DeviceDisconnected -= Events_DeviceDisconnected;
          _reader.Events.ReceiveFile -= Events_ReceiveFile;
          _reader.Events.GetFileListResponse -= Events_GetFileListResponse;
        }
      }
    }

    /// <summary>
    /// Rebuilds _Files from a list response: only image entries are kept, each with its unpacked
    /// extra info, then the list is sorted by Timestamp, newest first.
    /// </summary>
    private void Events_GetFileListResponse(object sender, FileListRespEventArgs e)
    {
      _ReaderWriterLockSlim.EnterWriteLock();
      _Files.Clear();

      var files = e._Files.Where(file => file.FileType == FileType_E.FtypImage);
      foreach (var file in files)
      {
        _Files.Add(new ImageFileInfo
        {
          FileInfo = file,
          ImageExtInfo = file.ExtInfo.Unpack<ImageExtInfo>()
        });
      }

      _Files = _Files.OrderByDescending(f => f.ImageExtInfo.Timestamp).ToList();
      // The worker is signaled before the write lock is released; its EnterReadLock then waits
      // until this rebuild is finished.
      _ReceiveFileListEvent.Set();
      _ReaderWriterLockSlim.ExitWriteLock();
    }

    /// <summary>
    /// Image files arrive here both for capture results and for thumbnails requested by the worker;
    /// _CurrentFileName decides which.
    /// </summary>
    private void Events_ReceiveFile(object sender, FileEventArgs e)
    {
      // ファイルの種類が画像の場合は画像取得操作に変更が必要
      if (e.FileInfo.FileType == FileType_E.FtypImage)
      {
        ImageExtInfo imageExtInfo =
            e.FileInfo.ExtInfo.Unpack<ImageExtInfo>();

        // The capture box's tag is set in both branches, with the reader name and the received
        // file name.
        _pictureBoxCapture.Tag = new PictureInfo(_reader.DeviceInfo().DevName,
            Path.GetFileName(e.FileInfo.FileName.ToStringUtf8()));
        // No download in progress, so the file is a capture: decode it, show it in the capture box
        // and copy it into display 1.
        if (StringEx.IsNullOrEmpty(_CurrentFileName))
        {
          using (MemoryStream ms = new MemoryStream(e.FileContent))
          {
            Logger.Debug("FileContent");
            Image image;
            // The decoded image is copied into a new Bitmap so the memory stream can be closed; an
            // Image from FromStream needs its stream kept open.
            using (Image streamImage = Image.FromStream(ms))
            {
              image = new Bitmap(streamImage);
            }
            SetPictureBoxImage(_pictureBoxCapture, image);
            // Copies the capture box's image into display 1, honoring the display-1 info checkbox.
            SetDisplayImage(ref _disp1Image, _pictureBoxDisp1, _pictureBoxCapture, _checkBoxInfoDisp1.Checked);
            SetFrameBorderColorPictureBox(_pictureBoxCapture, 
              VIEW_DISPLAY1_COLOR);
          }
        }
        else
        {
          // Names that resolve outside the temp folder give null and are dropped without a signal;
          // the worker skips such names before it requests them.
          var filePath = GetTempFilePath(_CurrentFileName);
          if (filePath == null) return;
          File.WriteAllBytes(filePath, e.FileContent);
          // Tells the worker the file is on disk and can be loaded.
          _ReceiveFileEvent.Set();
        }
      }
    }

    /// <summary>
    /// Resolves fileName inside the temp folder and returns null if the result escapes it. With
    /// base "C:\T", "..\x.bmp" resolves to "C:\x.bmp", which does not start with "C:\T\", so null
    /// is returned. The trailing separator keeps "C:\T2\x" from passing as inside "C:\T".
    /// </summary>
    private string GetTempFilePath(string fileName)
    {
      string basePath = Path.GetFullPath(_tempPath);
      string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
      string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString())
        ? basePath : basePath + Path.DirectorySeparatorChar;
      if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) return null;
      return fullPath;
    }
    #endregion

    #region OnShown/OnFormClosing
    /// <summary>
    /// Returns the viewer's subfolder of the temp folder, or an empty string when FileIOHelper
    /// cannot supply the temp folder; OnShown treats empty as failure.
    /// </summary>
    private static string GetTempFolderPath()
    {
      string tempFolderPath = string.Empty;

      if (!FileIOHelper.GetTempFolderPath(ref tempFolderPath)) return string.Empty;

      return Path.Combine(tempFolderPath, PictureViewerUtility.TempFolderName);
    }

    protected override void OnShown(EventArgs e)
    {
      //表示処理終了後に Opacity=100 に戻す。(OnLoadイベントハンドラでOpacity=0にしてある)
      Opacity = 100.0;

      // Paints the now visible form before the folder creation and the download start.
      Refresh();

      bool createDirectory = false;

      string tempFolderPath = GetTempFolderPath();
      if (!string.IsNullOrEmpty(tempFolderPath))
      {
        createDirectory = FileIOHelper.CreateDirectory(tempFolderPath);
      }

      // Without the temp folder, thumbnails cannot be stored, so the form reports
      // FileIOHelper.LastError and closes.
      if (!createDirectory)
      {
        string message = string.Format(CultureInfo.CurrentCulture,
            "启动失败{0}",
            FileIOHelper.LastError);
        ShowMessage.Error(message, AppConfig.Instance.ApplicationName);
        Close();
      }
      else
      {
        // _tempPath must be set before UpdateLatestPicture, because the worker resolves every
        // download path through GetTempFilePath.
        _tempPath = tempFolderPath;

        UpdateLatestPicture();
      }

      // OnShown処理。
      base.OnShown(e);
    }

    /// <summary>
    /// Always returns a new Bitmap the caller owns (null only for a null image), so the stored
    /// original never gets text drawn into it. With infoDraw, the reader name is drawn at the
    /// top-left; info must then be non-null.
    /// </summary>
    private static Image CreateInfoDrawImage(Image image, bool infoDraw, PictureInfo info)
    {
      if (image == null) return null;

      Bitmap bitmap = new Bitmap(image);
      try
      {
        if (infoDraw)
        {
          using (Graphics g = Graphics.FromImage(bitmap))
          {
            using (Font font = new Font(Language.FontName, IMAGE_INFO_FONT_SIZE))
            {
              DrawRenderingString(g, info.ReaderName, font, 
                  new Point(0, 0));

              return bitmap;
            }
          }
        }
        else
        {
          return bitmap;
        }
      }
      catch (OutOfMemoryException)
      {
        // If GDI+ runs out of memory while drawing, the plain copy without text is returned
        // instead.
        return bitmap;
      }
    }

    /// <summary>
    /// Draws text as an outlined path: a white stroke of STRING_DRAW_PEN_SIZE, then a black fill,
    /// at the font's size in regular style. The caller's smoothing and compositing settings are
    /// restored in finally.
    /// </summary>
    private static void DrawRenderingString(Graphics g, string text,
      Font font, PointF position)
    {
      SmoothingMode mode = g.SmoothingMode;
      CompositingQuality quality = g.CompositingQuality;

      try
      {
        g.SmoothingMode = SmoothingMode.HighQuality;
        g.CompositingQuality = CompositingQuality.HighQuality;

        using (GraphicsPath path = new GraphicsPath())
        {
          using (Pen pen = new Pen(Brushes.White, STRING_DRAW_PEN_SIZE))
          {
            path.AddString(text, font.FontFamily, 0, font.Size,
              position, StringFormat.GenericDefault);
            g.DrawPath(pen, path);
            g.FillPath(Brushes.Black, path);
          }
        }
      }
      finally
      {
        g.SmoothingMode = mode;
        g.CompositingQuality = quality;
      }
    }

    /// <summary>
    /// Takes ownership of image and disposes the box's previous image after the swap, so the box
    /// never holds a disposed image. Passing null clears the box; passing the box's own current
    /// image would dispose it.
    /// </summary>
    private static void SetPictureBoxImage(PictureBox pictBox, Image image)
    {
      Image disposedImage = pictBox.Image;
      pictBox.Image = image;
      if (disposedImage != null) disposedImage.Dispose();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // 本フォームを閉じる前の本フォームの後始末を行う。

      // 更新処理キャンセル
      UpdateCancel();

      // OnClosing処理。

      base.OnFormClosing(e);
    }

    /// <summary>
    /// CancelAsync only raises CancellationPending; DoWork checks it between files and between 100
    /// ms waits.
    /// </summary>
    private void UpdateCancel()
    {
      if (_bgWorkerReader.IsBusy)
      {
        _bgWorkerReader.CancelAsync();
      }
    }
    #endregion

    #region OnResize
    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      ResizeControls();
    }
    #endregion

    #region ResizeControls
    /// <summary>
    /// Each display panel gets half the client height and the width left of the capture group box.
    /// For example, a client height of 800 gives 400 each with display 2 at y = 400; a group box at
    /// x = 600 with margins of 3 and 3 gives a width of 594.
    /// </summary>
    private void ResizeControls()
    {
      // パネルの高さ(フォームサイズの半分)
      int middleHeight = ClientSize.Height / 2;
      _panelDisp1.Height = middleHeight;
      _panelDisp2.Height = middleHeight;

      // パネルの幅(キャプチャグループボックスより左のフォーム幅)
      int width = _groupBoxCapture.Location.X - 
        _groupBoxCapture.Margin.Left - _panelDisp1.Margin.Right;
      _panelDisp1.Width = width;
      _panelDisp2.Width = width;

      // _panelDisp2位置更新
      _panelDisp2.Location = new Point(_panelDisp1.Location.X, _panelDisp1.Height);

      this.Refresh();
    }
    #endregion

    #region _buttonCapture_Click
    /// <summary>
    /// Sends TakePicture for the selected bank, where index 0 is bank 1. The picture is not handled
    /// here; it comes back through Events_ReceiveFile and the capture branch there.
    /// </summary>
    private void _buttonCapture_Click(object sender, EventArgs e)
    {
      try
      {
        _buttonCapture.Enabled = false;
        _comboBoxBankNo.Enabled = false;
        _btnRefresh.Enabled = false;

        int selectedBankNo = _comboBoxBankNo.SelectedIndex + 1;
        CoreUIManager.Instance.ExecCommand(IDManager.DAL.Protocol.Base.CommandBank.TakePicture(selectedBankNo));
      }
      finally
      {
        // The finally re-enables the controls once ExecCommand returns or throws.
        _buttonCapture.Enabled = true;
        _comboBoxBankNo.Enabled = true;
        _btnRefresh.Enabled = true;
      }

    }
    #endregion

    #region _panelDisp1_Paint
    /// <summary>
    /// Draws a flat frame around display panel 1; display panel 2 is drawn the same way below.
    /// </summary>
    private void _panelDisp1_Paint(object sender, PaintEventArgs e)
    {
      ControlPaint.DrawBorder3D(e.Graphics, 0, 0,
        _panelDisp1.Width, _panelDisp1.Height,
        Border3DStyle.Flat);
    }
    #endregion

    #region _panelDisp2_Paint
    private void _panelDisp2_Paint(object sender, PaintEventArgs e)
    {
      ControlPaint.DrawBorder3D(e.Graphics, 0, 0,
        _panelDisp2.Width, _panelDisp2.Height,
        Border3DStyle.Flat);
    }
    #endregion

    #region _btnRefresh_Click
    private void _btnRefresh_Click(object sender, EventArgs e)
    {
      UpdateLatestPicture();
    }
    #endregion

    #region UpdateLatestPictureFromReader
    /// <summary>
    /// A refresh while the worker is busy is ignored; the running download finishes and its
    /// completion re-enables the controls.
    /// </summary>
    private void UpdateLatestPictureFromReader()
    {
      if (!_bgWorkerReader.IsBusy)
      {
        _bgWorkerReader.RunWorkerAsync();
      }
    }
    #endregion

    /// <summary>
    /// Returns null for a missing path or a load failure. The stream is closed on return; the
    /// returned image is a copy that does not depend on it.
    /// </summary>
    private static Image CreateImage(string filePath)
    {
      Image image = null;

      // A null, empty or missing path returns null without opening anything.
      if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
      {
        try
        {
          using (FileStream fs = new FileStream(filePath, FileMode.Open,
              FileAccess.Read))
          {
            using (Image streamImage = Image.FromStream(fs))
            {
              // The copy lets the file stream close, so the temp file is not held open by the
              // displayed image.
              image = new Bitmap(streamImage);
            }

            return image;
          }
        }
        catch (IOException)
        {
          return image;
        }
        catch (ArgumentException)
        {
          return image;
        }
        catch (NotSupportedException)
        {
          return image;
        }
        catch (System.Security.SecurityException)
        {
          return image;
        }
        catch (UnauthorizedAccessException)
        {
          return image;
        }
        catch (System.Runtime.InteropServices.ExternalException)
        {
          return image;
        }
      }
      else
      {
        return image;
      }
    }

    /// <summary>
    /// Only the capture and refresh buttons are toggled; the bank combo box stays enabled during a
    /// download.
    /// </summary>
    private void EnableControlsUpdating(bool enable)
    {
      _buttonCapture.Enabled = enable;
      _btnRefresh.Enabled = enable;
    }

    /// <summary>
    /// Clears both panes completely: the border marks, the shown images and the stored originals
    /// that the info checkboxes and save buttons work from.
    /// </summary>
    private void ClearDisplay()
    {
      ClearFrameBorderPictureBoxes(VIEW_DISPLAY1_COLOR);
      ClearFrameBorderPictureBoxes(VIEW_DISPLAY2_COLOR);

      SetPictureBoxImage(_pictureBoxDisp1, null);
      SetPictureBoxImage(_pictureBoxDisp2, null);

      if (_disp1Image != null)
      {
        _disp1Image.Dispose();
        _disp1Image = null;
      }

      if (_disp2Image != null)
      {
        _disp2Image.Dispose();
        _disp2Image = null;
      }
    }

    /// <summary>
    /// Resets all sixteen slots to an empty image, "---" labels and black read-type text, and hides
    /// the newest-image icon.
    /// </summary>
    private void ClearLatestPictureControls()
    {
      foreach (var latestPictureControlGroup in this._latestPictureControlGroups)
      {
        latestPictureControlGroup.PictureBox.ClearFrameBorderColor();
        SetPictureBoxImage(latestPictureControlGroup.PictureBox, null);
        latestPictureControlGroup.BankLabel.Text = "---";
        latestPictureControlGroup.ReadTypeLabel.Text = "---";
        latestPictureControlGroup.ReadTypeLabel.ForeColor = Color.Black;
      }

      _pictureBoxLatestTopIcon.Visible = false;
    }

    /// <summary>
    /// Order: clear what is shown, lock the buttons, then start the download;
    /// _bgWorker_RunWorkerCompleted unlocks the buttons.
    /// </summary>
    private void UpdateLatestPicture()
    {
      ClearDisplay();
      ClearLatestPictureControls();

      EnableControlsUpdating(false);

      UpdateLatestPictureFromReader();
    }

    /// <summary>
    /// Rebuilds the pane from its stored original, so toggling the checkbox never stacks text on
    /// already drawn text.
    /// </summary>
    private void CheckBoxInfoImageCheckedChanged(object sender, EventArgs e)
    {
      var checkBox = sender as CheckBox;
      if (checkBox != null)
      {
        if (_checkBoxInfoDisp1.Equals(checkBox))
        {
          SetPictureBoxImage(_pictureBoxDisp1,
              CreateInfoDrawImage(_disp1Image, _checkBoxInfoDisp1.Checked,
              (PictureInfo)_pictureBoxDisp1.Tag));
        }
        else if (_checkBoxInfoDisp2.Equals(checkBox))
        {
          SetPictureBoxImage(_pictureBoxDisp2,
              CreateInfoDrawImage(_disp2Image, _checkBoxInfoDisp2.Checked,
              (PictureInfo)_pictureBoxDisp2.Tag));
        }
      }
    }

    /// <summary>
    /// Saves what the pane shows, with the reader name drawn in if the checkbox is on; with no tag,
    /// the default info gives an empty reader name and no file name.
    /// </summary>
    private void _buttonSaveDisp1_Click(object sender, EventArgs e)
    {
      PictureInfo info = new PictureInfo();
      if (_pictureBoxDisp1.Tag != null)
        info = (PictureInfo)_pictureBoxDisp1.Tag;
      SaveFileDialogImageFile(CreateInfoDrawImage(_disp1Image, _checkBoxInfoDisp1.Checked,
        info), info.FileName);
    }

    private void _buttonSaveDisp2_Click(object sender, EventArgs e)
    {
      PictureInfo info = new PictureInfo();
      if (_pictureBoxDisp2.Tag != null)
        info = (PictureInfo)_pictureBoxDisp2.Tag;
      SaveFileDialogImageFile(CreateInfoDrawImage(_disp2Image, _checkBoxInfoDisp2.Checked,
        info), info.FileName);
    }

    /// <summary>
    /// A null image returns before any dialog appears. The image is written as BMP to the chosen
    /// path, and any caught argument, GDI+ or IO failure ends in a warning that shows only the file
    /// name.
    /// </summary>
    private void SaveFileDialogImageFile(Image image, string fileName)
    {
      if (image == null) return;

      InitializeSaveDialog(fileName);

      if (FileDialogManager.ShowSaveFileDialog(this) != DialogResult.OK) return;

      var isSaved = false;

      try
      {
        using (Bitmap bitmapSave = BitmapConverter.Convert(new Bitmap(image), BitmapConvertOption.None))
        {
          if (bitmapSave != null)
          {
            bitmapSave.Save(FileDialogManager.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
          }
        }
        isSaved = true;
      }
      catch (ArgumentException)
      { }
      catch (System.Runtime.InteropServices.ExternalException)
      { }
      catch (IOException)
      { }

      if (!isSaved)
      {
        string fileBaseName = Path.GetFileName(FileDialogManager.FileName);
        ShowMessage.Warn(string.Format(CultureInfo.CurrentCulture,
            "图像保存失败:{0}", fileBaseName),
            AppConfig.Instance.ApplicationName);
      }
    }

    /// <summary>
    /// Removes one display color from the capture box and all thumbnails and forgets which box fed
    /// that pane. The display boxes themselves are not touched.
    /// </summary>
    private void ClearFrameBorderPictureBoxes(Color color)
    {
      this._pictureBoxCapture.ClearFrameBorderColor(color);

      foreach (var pictureBox in this._latestPictureControlGroups
        .Select(t => t.PictureBox))
      {
        pictureBox.ClearFrameBorderColor(color);
      }

      if (VIEW_DISPLAY1_COLOR.Equals(color))
      {
        this._viewDisp1PictureBox = null;
      }
      else if (VIEW_DISPLAY2_COLOR.Equals(color))
      {
        this._viewDisp2PictureBox = null;
      }
    }

    /// <summary>
    /// Makes pictBox the only box marked with color. The other pane's source box gets its color set
    /// again first, so when one box feeds both panes, the color just assigned is the one set last.
    /// </summary>
    private void SetFrameBorderColorPictureBox(FrameBorderPictureBox pictBox, Color color)
    {
      this.ClearFrameBorderPictureBoxes(color);

      if (VIEW_DISPLAY1_COLOR.Equals(color))
      {
        this._viewDisp1PictureBox = pictBox;
        if (this._viewDisp2PictureBox != null)
        {
          this._viewDisp2PictureBox.FrameBorderColor = VIEW_DISPLAY2_COLOR;
        }
      }
      else if (VIEW_DISPLAY2_COLOR.Equals(color))
      {
        this._viewDisp2PictureBox = pictBox;
        if (this._viewDisp1PictureBox != null)
        {
          this._viewDisp1PictureBox.FrameBorderColor = VIEW_DISPLAY1_COLOR;
        }
      }

      pictBox.FrameBorderColor = color;
    }

    /// <summary>
    /// Called when a thumbnail slot is reloaded: if that box fed display 2, its cyan mark and the
    /// tracking reference are dropped.
    /// </summary>
    private void ClearViewDisp2PictureBox(FrameBorderPictureBox pictBox)
    {
      if (this._viewDisp2PictureBox != null
        && pictBox.Equals(this._viewDisp2PictureBox))
      {
        this._viewDisp2PictureBox.ClearFrameBorderColor(VIEW_DISPLAY2_COLOR);
        this._viewDisp2PictureBox = null;
      }
    }

    /// <summary>
    /// Moves keyboard focus to the clicked panel.
    /// </summary>
    private void Panel_Click(object sender, EventArgs e)
    {
      var panel = sender as Panel;
      if (panel != null)
      {
        panel.Focus();
      }
    }

    #region _buttonOpenDisp1_Click
    /// <summary>
    /// On success the pane shows the opened file and no box is marked blue, since no source box
    /// feeds it.
    /// </summary>
    private void _buttonOpenDisp1_Click(object sender, System.EventArgs e)
    {
      PictureInfo info;
      if (OpenFileDialogImageFile(ref _disp1Image, out info))
      {
        _pictureBoxDisp1.Tag = info;
        SetPictureBoxImage(_pictureBoxDisp1, CreateInfoDrawImage(_disp1Image,
          _checkBoxInfoDisp1.Checked, (PictureInfo)_pictureBoxDisp1.Tag));

        ClearFrameBorderPictureBoxes(VIEW_DISPLAY1_COLOR);
      }
    }
    #endregion

    #region _buttonOpenDisp2_Click
    private void _buttonOpenDisp2_Click(object sender, EventArgs e)
    {
      PictureInfo info;
      if (OpenFileDialogImageFile(ref _disp2Image, out info))
      {
        _pictureBoxDisp2.Tag = info;
        SetPictureBoxImage(_pictureBoxDisp2, CreateInfoDrawImage(_disp2Image,
          _checkBoxInfoDisp2.Checked, (PictureInfo)_pictureBoxDisp2.Tag));

        ClearFrameBorderPictureBoxes(VIEW_DISPLAY2_COLOR);
      }
    }

    /// <summary>
    /// OpenFileDialog起動とイメージファイル読み込み
    /// </summary>
    private bool OpenFileDialogImageFile(ref Image image, out PictureInfo info)
    {
      InitializeOpenDialog();

      if (FileDialogManager.ShowOpenFileDialog(this) != DialogResult.OK)
      {
        info = new PictureInfo();
        return false;
      }

      string fileName = FileDialogManager.FileName;

      Image fileImage = CreateImage(fileName);
      try
      {
        if (fileImage == null)
        {
          ShowMessage.Warn("文件操作失败", AppConfig.Instance.ApplicationName);
          info = new PictureInfo();
          return false;
        }
        else
        {
          // The checks are strict, so sizes equal to a minimum or maximum are accepted.
          if (fileImage.Height < this.IMAGE_HEIGHT_MIN || this.IMAGE_HEIGHT_MAX < fileImage.Height
            || fileImage.Width < this.IMAGE_WIDTH_MIN || this.IMAGE_WIDTH_MAX < fileImage.Width)
          {
            string message = string.Format(CultureInfo.CurrentCulture,
              "图像大小超出范围:W:{0}--{1},H:{2}--{3}",
              IMAGE_WIDTH_MIN,
              IMAGE_WIDTH_MAX,
              IMAGE_HEIGHT_MIN,
              IMAGE_HEIGHT_MAX);
            ShowMessage.Warn(message, AppConfig.Instance.ApplicationName);
            info = new PictureInfo();
            return false;
          }

          if (image != null)
          {
            image.Dispose();
            image = null;
          }
          image = (Image)fileImage.Clone();
          info = new PictureInfo(string.Empty, fileName);
          return true;
        }
      }
      finally
      {
        // The loaded image is disposed in every case; only its clone survives.
        if (fileImage != null) fileImage.Dispose();
      }
    }
    #endregion

    #region PictureBoxClick 20120208
    /// <summary>
    /// Shared by the capture box and all thumbnails: a box with an image goes to display 1 and gets
    /// the blue mark.
    /// </summary>
    private void PictureBoxClick(object sender, EventArgs e)
    {
      var pictBox = (PictureBox)sender;
      if (pictBox.Image != null)
      {
        pictBox.Focus();

        SetDisplayImage(ref _disp1Image, _pictureBoxDisp1, pictBox,
          _checkBoxInfoDisp1.Checked);

        SetFrameBorderColorPictureBox((FrameBorderPictureBox)pictBox,
          VIEW_DISPLAY1_COLOR);
      }
    }
    #endregion

    #region PictureBoxMouseDown
    /// <summary>
    /// Only a left press arms a drag; any other button clears a pending one.
    /// </summary>
    private void PictureBoxMouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        _mouseDownPos = e.Location;
      }
      else
      {
        _mouseDownPos = Point.Empty;
      }
    }
    #endregion

    #region PictureBoxMouseMove
    private void PictureBoxMouseMove(object sender, MouseEventArgs e)
    {
      if (_mouseDownPos == Point.Empty) return;

      // A rectangle of the system drag size centered on the press point. With a 4x4 drag size and
      // a press at (10,10) it covers x 8 to 11 and y 8 to 11, so moving to (12,10) starts the
      // drag.
      Rectangle dragRect = new Rectangle(
        _mouseDownPos.X - (SystemInformation.DragSize.Width / 2),
        _mouseDownPos.Y - (SystemInformation.DragSize.Height / 2),
        SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);

      if (!dragRect.Contains(e.Location))
      {
        var pictureBox = (PictureBox)sender;
        if (pictureBox.Image != null)
        {
          _mouseDownPos = Point.Empty;
          _dragPictureBox = (FrameBorderPictureBox)pictureBox;
          // DoDragDrop blocks until the drop ends, so _dragPictureBox is valid for DisplayDragDrop
          // and is cleared right after.
          pictureBox.DoDragDrop(pictureBox.Image, DragDropEffects.All);
          _dragPictureBox = null;
        }
      }
    }
    #endregion

    #region PictureBoxMouseUp
    private void PictureBoxMouseUp(object sender, MouseEventArgs e)
    {
      _mouseDownPos = Point.Empty;
    }
    #endregion

    #region PictureBoxGiveFeedback
    /// <summary>
    /// Shows a hand cursor instead of the default while a move is allowed.
    /// </summary>
    private void PictureBoxGiveFeedback(object sender, GiveFeedbackEventArgs e)
    {
      if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
      {
        e.UseDefaultCursors = false;
        Cursor.Current = Cursors.Hand;
      }
    }
    #endregion

    #region DisplayDragEnter20120208
    /// <summary>
    /// Only bitmap data is accepted, as a move.
    /// </summary>
    private void DisplayDragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.Bitmap))
      {
        e.Effect = DragDropEffects.Move;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }
    #endregion

    #region DisplayDragDrop20120208
    /// <summary>
    /// Applies the source box itself, through _dragPictureBox, rather than the dropped bitmap, so
    /// its tag and frame mark follow; the drop target picks the pane and its color.
    /// </summary>
    private void DisplayDragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.Bitmap) && _dragPictureBox != null)
      {
        var pictureBox = (PictureBox)sender;
        if (_pictureBoxDisp1.Equals(pictureBox))
        {
          SetDisplayImage(ref _disp1Image, _pictureBoxDisp1, _dragPictureBox,
            _checkBoxInfoDisp1.Checked);
          SetFrameBorderColorPictureBox(_dragPictureBox, VIEW_DISPLAY1_COLOR);
        }
        else if (_pictureBoxDisp2.Equals(pictureBox))
        {
          SetDisplayImage(ref _disp2Image, _pictureBoxDisp2, _dragPictureBox,
            _checkBoxInfoDisp2.Checked);
          SetFrameBorderColorPictureBox(_dragPictureBox, VIEW_DISPLAY2_COLOR);
        }
      }
    }
    #endregion

    #region トップIcon20120208
    /// <summary>
    /// SourceControl is the box that was right-clicked: the capture box or one of the thumbnails.
    /// </summary>
    private void _toolStripMenuItemDisp1_Click(object sender, EventArgs e)
    {
      var pictBox = (PictureBox)_contextMenuStrip.SourceControl;
      if (pictBox.Image != null)
      {
        SetDisplayImage(ref _disp1Image, _pictureBoxDisp1, pictBox,
          _checkBoxInfoDisp1.Checked);

        SetFrameBorderColorPictureBox((FrameBorderPictureBox)pictBox,
          VIEW_DISPLAY1_COLOR);
      }
    }

    private void _toolStripMenuItemDisp2_Click(object sender, EventArgs e)
    {
      var pictBox = (PictureBox)_contextMenuStrip.SourceControl;
      if (pictBox.Image != null)
      {
        SetDisplayImage(ref _disp2Image, _pictureBoxDisp2, pictBox,
          _checkBoxInfoDisp2.Checked);

        SetFrameBorderColorPictureBox((FrameBorderPictureBox)pictBox, 
          VIEW_DISPLAY2_COLOR);
      }
    }

    /// <summary>
    /// Both menu items are enabled only when the right-clicked box holds an image.
    /// </summary>
    private void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      var pictBox = (PictureBox)_contextMenuStrip.SourceControl;
      _toolStripMenuItemDisp1.Enabled =
          _toolStripMenuItemDisp2.Enabled = (pictBox.Image != null) ? true : false;
    }
    #endregion

    /// <summary>
    /// Keeps two images per pane: dispImage is a plain clone of the source image, used by the
    /// checkbox and save handlers, and the box gets a separate copy with the info drawn in.
    /// srcPictBox.Image must be non-null; the tag is copied from the source box.
    /// </summary>
    private static void SetDisplayImage(ref Image dispImage,
      PictureBox dispPictBox, PictureBox srcPictBox, bool checkInfo)
    {
      if (dispImage != null)
      {
        dispImage.Dispose();
        dispImage = null;
      }

      dispImage = (Image)srcPictBox.Image.Clone();
      dispPictBox.Tag = srcPictBox.Tag;
      SetPictureBoxImage(dispPictBox,
        CreateInfoDrawImage(dispImage, checkInfo, (PictureInfo)dispPictBox.Tag));
    }

    /// <summary>
    /// Runs on the worker thread, with the application's culture applied to that thread.
    /// </summary>
    private void _bgWorkerReader_DoWork(object sender, DoWorkEventArgs e)
    {
      _updateErrorMessage = string.Empty;

      Thread.CurrentThread.CurrentUICulture = Language.UICultureInfo;
      Thread.CurrentThread.CurrentCulture = Language.CultureInfo;

      // File List 获取
      _ReceiveFileListEvent.Reset();
      CoreUIManager.Instance.ExecCommand(IDManager.DAL.Protocol.Base.CommandBank.GetFileList());
      // Response Wait
      if (_ReceiveFileListEvent.WaitOne(3 * 1000) == false)
      {
        e.Cancel = true;
        return;
      }

      // Only the reference is taken under the lock; a later response builds a new list instead of
      // changing this one.
      _ReaderWriterLockSlim.EnterReadLock();
      List<ImageFileInfo> tempFiles = _Files;
      _ReaderWriterLockSlim.ExitReadLock();

      // n counts received files only; skipped names and timeouts do not use a slot.
      var n = 0;
      foreach (var file in tempFiles)
      {
        if (_bgWorkerReader.CancellationPending) break;
        if (n >= _latestPictureControlGroups.Length) break;

        // Setting the name before GetFile is what routes the reply in Events_ReceiveFile to the
        // temp folder.
        _CurrentFileName = file.FileInfo.FileName.ToStringUtf8();
        var tempFilePath = GetTempFilePath(_CurrentFileName);
        if (tempFilePath == null) continue;
        _ReceiveFileEvent.Reset();
        CoreUIManager.Instance.ExecCommand(IDManager.DAL.Protocol.Base.CommandBank.GetFile(file.FileInfo.FileType, _CurrentFileName));
        var interval = 0;
        // Polls in 100 ms steps so cancellation is noticed; the 31st empty wait makes interval
        // 3100 > 3000. Setting e.Cancel ends only this wait: the outer loop goes on to the next
        // file, and the run completes as cancelled.
        while (_bgWorkerReader.CancellationPending == false)
        {
          // File 获取処理最大 3 秒待ち(PC上に Save されるまで待つ処理ですので)
          if (_ReceiveFileEvent.WaitOne(100) == false)
          {
            interval += 100;
            if (interval > 3 * 1000)
            {
              e.Cancel = true;
              break;
            }
            else
            {
              continue;
            }
          }

          n++;

          // The progress value is integer division, so it stays 0 until 16 files arrive (16/16 =
          // 1); the loop stops once 16 files have arrived, because there are only 16
          // slots.
          _bgWorkerReader.ReportProgress(n / _latestPictureControlGroups.Count(),
            new PictureUpdateInfo
            {
              FileInfo = FileIOHelper.CreateFileInfo(tempFilePath),
              LatestPictureControlGroup = _latestPictureControlGroups.ElementAt(n - 1)
            });
          // One received file per list entry; the inner loop ends here.
          break;
        }
      }
      // The list download is over: a picture that arrives now is a capture again.
      _CurrentFileName = string.Empty;
    }

    /// <summary>
    /// Immutable pair held in a picture box's Tag. The parameterless form has an empty reader name
    /// and a null file name.
    /// </summary>
    private class PictureInfo
    {
      #region Fields
      private string _readerName;
      private string _fileName;
      #endregion
      #region properties
      public string ReaderName
      {
        get { return _readerName; }
      }

      public string FileName
      {
        get { return _fileName; }
      }
      #endregion
      #region Factory Methods
      public PictureInfo()
      {
        _readerName = string.Empty;
      }

      public PictureInfo(string readerName, string fileName)
      {
        _readerName = readerName;
        _fileName = fileName;
      }
      #endregion
    }

    #region _bgWorkerReader_ProgressChanged
    /// <summary>
    /// Runs on the UI thread, where the slot's controls may be changed.
    /// </summary>
    private void _bgWorkerReader_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      var pictureUpdateInfo = e.UserState as PictureUpdateInfo;
      if (pictureUpdateInfo != null)
      {
        SetLatestImagePictureBox(pictureUpdateInfo);
      }
    }
    #endregion

    #region _bgWorker_RunWorkerCompleted
    private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Controls are re-enabled whether or not DoWork ended with an exception.
      if (e.Error == null)
      {
        if (e.Cancelled)
        {
          ShowErrorMessage(_updateErrorMessage);
        }
      }
      EnableControlsUpdating(true);
    }
    #endregion

    /// <summary>
    /// Fills one slot from its temp file: the image, "Bank N" from the name, and the read-type text
    /// and color when the letter is known; otherwise the label keeps its "---". A slot whose file
    /// failed to load gets an empty tag.
    /// </summary>
    private void SetLatestImagePictureBox(PictureUpdateInfo pictureUpdateInfo)
    {
      var latestPictureControlGroup = pictureUpdateInfo.LatestPictureControlGroup;
      ClearViewDisp2PictureBox(latestPictureControlGroup.PictureBox);
      SetPictureBoxImage(latestPictureControlGroup.PictureBox, CreateImage(pictureUpdateInfo.FileInfo.FullName));
      latestPictureControlGroup.BankLabel.Text = string.Format(CultureInfo.CurrentCulture,
      "Bank {0}", GetBankNumberString(pictureUpdateInfo.FileInfo.Name));

      var imageReadType = GetReadType(pictureUpdateInfo.FileInfo.Name);
      if (imageReadType != null)
      {
        latestPictureControlGroup.ReadTypeLabel.Text = ReadTypeToString(imageReadType.Value);
        latestPictureControlGroup.ReadTypeLabel.ForeColor = GetReadTypeLabelForColor(imageReadType.Value);
      }

      PictureInfo info = null;
      if (latestPictureControlGroup.PictureBox.Image == null)
      {
        info = new PictureInfo();
      }
      else
      {
        info = new PictureInfo(_reader.DeviceInfo().DevName,
                pictureUpdateInfo.FileInfo.Name);
      }

      latestPictureControlGroup.PictureBox.Tag = info;

      // The newest slot shows the top icon and is copied into display 1.
      if (this._latestPictureControlGroups.First().Equals(latestPictureControlGroup))
      {
        this._pictureBoxLatestTopIcon.Visible = true;
        // 最新画像が更新されたら、表示１に最新画像を（仮）デフォルト表示する。
        LatestImageToDisplay1(latestPictureControlGroup.PictureBox);
      }
    }

    /// <summary>
    /// A slot without an image leaves display 1 unchanged.
    /// </summary>
    private void LatestImageToDisplay1(FrameBorderPictureBox pictBox)
    {
      if (pictBox.Image != null)
      {
        SetDisplayImage(ref _disp1Image, _pictureBoxDisp1, pictBox,
          _checkBoxInfoDisp1.Checked);

        SetFrameBorderColorPictureBox(pictBox, VIEW_DISPLAY1_COLOR);
      }
    }

    /// <summary>
    /// Groups[0] is the whole match, so element 3 is the bank digits. "012_S_03.bmp" gives "03",
    /// trimmed to "3"; a name that does not match gives an empty string and a label of "Bank ".
    /// </summary>
    private string GetBankNumberString(string fileName)
    {
      var result = string.Empty;
      var match = this._imageFileNameRegex.Match(fileName);
      if (match.Success)
      {
        result = match.Groups.Cast<Group>().ElementAtOrDefault(3).Value ?? string.Empty;
        result = result.TrimStart(TRIM_FILENAME_BANK);
      }

      return result;
    }

    /// <summary>
    /// Maps the letter in group 2 to a read type; null for names that do not match or an unlisted
    /// letter.
    /// </summary>
    private ImageReadType? GetReadType(string fileName)
    {
      ImageReadType? result = null;
      var match = this._imageFileNameRegex.Match(fileName);
      if (match.Success)
      {
        switch (match.Groups.Cast<Group>().ElementAtOrDefault(2).Value)
        {
          case IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_SUCCESS:
            result = ImageReadType.Success;
            break;
          case IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_WARN:
            result = ImageReadType.Warn;
            break;
          case IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_ERROR:
            result = ImageReadType.Error;
            break;
          case IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_NG:
            result = ImageReadType.NG;
            break;
          case IMAGE_FIlE_NAME_READ_TYPE_ELEMENT_CAPUTURE:
            result = ImageReadType.Capture;
            break;
        }
      }

      return result;
    }

    /// <summary>
    /// Capture and any unlisted value give empty label text.
    /// </summary>
    private static string ReadTypeToString(ImageReadType value)
    {
      switch (value)
      {
        case ImageReadType.Success:
          return "解码成功图像";
        case ImageReadType.Warn:
          return "读码警告图像";
        case ImageReadType.Error:
          return "错误图像";
        case ImageReadType.NG:
          return "NG图像";
        case ImageReadType.Capture:
          return string.Empty;
        default:
          return string.Empty;
      }
    }

    private static Color GetReadTypeLabelForColor(ImageReadType value)
    {
      switch (value)
      {
        case ImageReadType.Success:
          return LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_SUCCESS;
        case ImageReadType.Warn:
          return LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_WARN;
        case ImageReadType.Error:
          return LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_ERROR;
        case ImageReadType.NG:
          return LATEST_IMAGE_READ_TYPE_LABEL_FORE_COLOR_NG;
        case ImageReadType.Capture:
        default:
          return Color.Black;
      }
    }

    private enum ImageReadType
    {
      Success,
      Warn,
      Error,
      NG,
      Capture,
    }

    /// <summary>
    /// Shows nothing for an empty message or a disposed form. The flag blocks a second box while
    /// one is open, and the finally clears it even if showing throws.
    /// </summary>
    private void ShowErrorMessage(string errorMessage)
    {
      if (!this._showErrorMessage)
      {
        if (!string.IsNullOrEmpty(errorMessage) && !this.IsDisposed)
        {
          try
          {
            this._showErrorMessage = true;

            ShowMessage.Warn(@errorMessage, AppConfig.Instance.ApplicationName);
          }
          finally
          {
            this._showErrorMessage = false;
          }
        }
      }
    }

    /// <summary>
    /// Passed from the worker to the UI thread as ReportProgress user state: the saved temp file
    /// and the slot it fills.
    /// </summary>
    private class PictureUpdateInfo
    {
      public LatestPictureControlGroup LatestPictureControlGroup { get; set; }
      public System.IO.FileInfo FileInfo { get; set; }
    }

    /// <summary>
    /// The three controls of one thumbnail slot.
    /// </summary>
    private class LatestPictureControlGroup
    {
      public FrameBorderPictureBox PictureBox { get; set; }
      public Label BankLabel { get; set; }
      public Label ReadTypeLabel { get; set; }
    }

    /// <summary>
    /// Pairs a file-list entry with its unpacked extra info, whose Timestamp orders _Files.
    /// </summary>
    private class ImageFileInfo
    {
      public ImageExtInfo ImageExtInfo { get; set; }
      public Ixtelin.Reader.File.FileInfo FileInfo { get; set; }
    }

    #region InitializeComponent
    /// <summary>
    /// Builds the layout. The capture box and all sixteen thumbnails share the click, drag and
    /// context-menu handlers, both display boxes share the drag-enter and drop handlers, and the
    /// worker reports progress and supports cancellation.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PictureViewerForm));
      WindowFormSettings windowFormSettings = new WindowFormSettings();
      this._labelDisp1 = new Label();
      this._checkBoxInfoDisp1 = new CheckBox();
      this._buttonOpenDisp1 = new Button();
      this._buttonSaveDisp1 = new Button();
      this._labelDisp2 = new Label();
      this._checkBoxInfoDisp2 = new CheckBox();
      this._buttonOpenDisp2 = new Button();
      this._buttonSaveDisp2 = new Button();
      this._groupBoxCapture = new GroupBox();
      this._buttonCapture = new Button();
      this._comboBoxBankNo = new ComboBox();
      this._pictureBoxCapture = new FrameBorderPictureBox();
      this._contextMenuStrip = new ContextMenuStrip(this.components);
      this._toolStripMenuItemDisp1 = new ToolStripMenuItem();
      this._toolStripMenuItemDisp2 = new ToolStripMenuItem();
      this._panelDisp1 = new Panel();
      this._pictureBoxDisp1 = new FrameBorderCenterZoomPictureBox();
      this._panelDisp2 = new Panel();
      this._pictureBoxDisp2 = new FrameBorderCenterZoomPictureBox();
      this._bgWorkerReader = new BackgroundWorker();
      this._toolTip = new ToolTip(this.components);
      this._btnRefresh = new Button();
      this._panelRead = new Panel();
      this._panelLatest = new Panel();
      this._flowLayoutPanelLatest = new FlowLayoutPanel();
      this._panelLatest1 = new Panel();
      this._pictureBoxLatestTopIcon = new PictureBox();
      this._lineLatest1 = new Panel();
      this._labelLatestReadType1 = new Label();
      this._pictureBoxLatest1 = new FrameBorderPictureBox();
      this._labelLatestBank1 = new Label();
      this._panelLatest2 = new Panel();
      this._lineLatest2 = new Panel();
      this._labelLatestReadType2 = new Label();
      this._pictureBoxLatest2 = new FrameBorderPictureBox();
      this._labelLatestBank2 = new Label();
      this._panelLatest3 = new Panel();
      this._lineLatest3 = new Panel();
      this._labelLatestReadType3 = new Label();
      this._pictureBoxLatest3 = new FrameBorderPictureBox();
      this._labelLatestBank3 = new Label();
      this._panelLatest4 = new Panel();
      this._lineLatest4 = new Panel();
      this._labelLatestReadType4 = new Label();
      this._pictureBoxLatest4 = new FrameBorderPictureBox();
      this._labelLatestBank4 = new Label();
      this._panelLatest5 = new Panel();
      this._lineLatest5 = new Panel();
      this._labelLatestReadType5 = new Label();
      this._pictureBoxLatest5 = new FrameBorderPictureBox();
      this._labelLatestBank5 = new Label();
      this._panelLatest6 = new Panel();
      this._lineLatest6 = new Panel();
      this._labelLatestReadType6 = new Label();
      this._pictureBoxLatest6 = new FrameBorderPictureBox();
      this._labelLatestBank6 = new Label();
      this._panelLatest7 = new Panel();
      this._lineLatest7 = new Panel();
      this._labelLatestReadType7 = new Label();
      this._pictureBoxLatest7 = new FrameBorderPictureBox();
      this._labelLatestBank7 = new Label();
      this._panelLatest8 = new Panel();
      this._lineLatest8 = new Panel();
      this._labelLatestReadType8 = new Label();
      this._pictureBoxLatest8 = new FrameBorderPictureBox();
      this._labelLatestBank8 = new Label();
      this._panelLatest9 = new Panel();
      this._lineLatest9 = new Panel();
      this._labelLatestReadType9 = new Label();
      this._pictureBoxLatest9 = new FrameBorderPictureBox();
      this._labelLatestBank9 = new Label();
      this._panelLatest10 = new Panel();
      this._lineLatest10 = new Panel();
      this._labelLatestReadType10 = new Label();
      this._pictureBoxLatest10 = new FrameBorderPictureBox();
      this._labelLatestBank10 = new Label();
      this._panelLatest11 = new Panel();
      this._labelLatestReadType11 = new Label();
      this._lineLatest11 = new Panel();
      this._pictureBoxLatest11 = new FrameBorderPictureBox();
      this._labelLatestBank11 = new Label();
      this._panelLatest12 = new Panel();
      this._lineLatest12 = new Panel();
      this._labelLatestReadType12 = new Label();
      this._pictureBoxLatest12 = new FrameBorderPictureBox();
      this._labelLatestBank12 = new Label();
      this._panelLatest13 = new Panel();
      this._lineLatest13 = new Panel();
      this._labelLatestReadType13 = new Label();
      this._pictureBoxLatest13 = new FrameBorderPictureBox();
      this._labelLatestBank13 = new Label();
      this._panelLatest14 = new Panel();
      this._lineLatest14 = new Panel();
      this._labelLatestReadType14 = new Label();
      this._pictureBoxLatest14 = new FrameBorderPictureBox();
      this._labelLatestBank14 = new Label();
      this._panelLatest15 = new Panel();
      this._lineLatest15 = new Panel();
      this._labelLatestReadType15 = new Label();
      this._pictureBoxLatest15 = new FrameBorderPictureBox();
      this._labelLatestBank15 = new Label();
      this._panelLatest16 = new Panel();
      this._lineLatest16 = new Panel();
      this._labelLatestReadType16 = new Label();
      this._pictureBoxLatest16 = new FrameBorderPictureBox();
      this._labelLatestBank16 = new Label();
      this._groupBoxLatest = new GroupBox();
      this._groupBoxCapture.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxCapture).BeginInit();
      this._contextMenuStrip.SuspendLayout();
      this._panelDisp1.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxDisp1).BeginInit();
      this._panelDisp2.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxDisp2).BeginInit();
      this._panelRead.SuspendLayout();
      this._panelLatest.SuspendLayout();
      this._flowLayoutPanelLatest.SuspendLayout();
      this._panelLatest1.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatestTopIcon).BeginInit();
      ((ISupportInitialize)this._pictureBoxLatest1).BeginInit();
      this._panelLatest2.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest2).BeginInit();
      this._panelLatest3.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest3).BeginInit();
      this._panelLatest4.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest4).BeginInit();
      this._panelLatest5.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest5).BeginInit();
      this._panelLatest6.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest6).BeginInit();
      this._panelLatest7.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest7).BeginInit();
      this._panelLatest8.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest8).BeginInit();
      this._panelLatest9.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest9).BeginInit();
      this._panelLatest10.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest10).BeginInit();
      this._panelLatest11.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest11).BeginInit();
      this._panelLatest12.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest12).BeginInit();
      this._panelLatest13.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest13).BeginInit();
      this._panelLatest14.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest14).BeginInit();
      this._panelLatest15.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest15).BeginInit();
      this._panelLatest16.SuspendLayout();
      ((ISupportInitialize)this._pictureBoxLatest16).BeginInit();
      this._groupBoxLatest.SuspendLayout();
      this.SuspendLayout();
      // 
      // _labelDisp1
      // 
      resources.ApplyResources(this._labelDisp1, "_labelDisp1");
      this._labelDisp1.Name = "_labelDisp1";
      this._toolTip.SetToolTip(this._labelDisp1, resources.GetString("_labelDisp1.ToolTip"));
      // 
      // _checkBoxInfoDisp1
      // 
      resources.ApplyResources(this._checkBoxInfoDisp1, "_checkBoxInfoDisp1");
      this._checkBoxInfoDisp1.Name = "_checkBoxInfoDisp1";
      this._toolTip.SetToolTip(this._checkBoxInfoDisp1, resources.GetString("_checkBoxInfoDisp1.ToolTip"));
      this._checkBoxInfoDisp1.UseVisualStyleBackColor = true;
      this._checkBoxInfoDisp1.CheckedChanged += new EventHandler(this.CheckBoxInfoImageCheckedChanged);
      // 
      // _buttonOpenDisp1
      // 
      resources.ApplyResources(this._buttonOpenDisp1, "_buttonOpenDisp1");
      this._buttonOpenDisp1.BackgroundImage = Resources.open_file_folder_96px;
      this._buttonOpenDisp1.Name = "_buttonOpenDisp1";
      this._toolTip.SetToolTip(this._buttonOpenDisp1, resources.GetString("_buttonOpenDisp1.ToolTip"));
      this._buttonOpenDisp1.UseVisualStyleBackColor = true;
      this._buttonOpenDisp1.Click += new EventHandler(this._buttonOpenDisp1_Click);
      // 
      // _buttonSaveDisp1
      // 
      resources.ApplyResources(this._buttonSaveDisp1, "_buttonSaveDisp1");
      this._buttonSaveDisp1.Name = "_buttonSaveDisp1";
      this._toolTip.SetToolTip(this._buttonSaveDisp1, resources.GetString("_buttonSaveDisp1.ToolTip"));
      this._buttonSaveDisp1.UseVisualStyleBackColor = true;
      this._buttonSaveDisp1.Click += new EventHandler(this._buttonSaveDisp1_Click);
      // 
      // _labelDisp2
      // 
      resources.ApplyResources(this._labelDisp2, "_labelDisp2");
      this._labelDisp2.Name = "_labelDisp2";
      this._toolTip.SetToolTip(this._labelDisp2, resources.GetString("_labelDisp2.ToolTip"));
      // 
      // _checkBoxInfoDisp2
      // 
      resources.ApplyResources(this._checkBoxInfoDisp2, "_checkBoxInfoDisp2");
      this._checkBoxInfoDisp2.Name = "_checkBoxInfoDisp2";
      this._toolTip.SetToolTip(this._checkBoxInfoDisp2, resources.GetString("_checkBoxInfoDisp2.ToolTip"));
      this._checkBoxInfoDisp2.UseVisualStyleBackColor = true;
      this._checkBoxInfoDisp2.CheckedChanged += new EventHandler(this.CheckBoxInfoImageCheckedChanged);
      // 
      // _buttonOpenDisp2
      // 
      resources.ApplyResources(this._buttonOpenDisp2, "_buttonOpenDisp2");
      this._buttonOpenDisp2.BackgroundImage = Resources.open_file_folder_96px;
      this._buttonOpenDisp2.Name = "_buttonOpenDisp2";
      this._toolTip.SetToolTip(this._buttonOpenDisp2, resources.GetString("_buttonOpenDisp2.ToolTip"));
      this._buttonOpenDisp2.UseVisualStyleBackColor = true;
      this._buttonOpenDisp2.Click += new EventHandler(this._buttonOpenDisp2_Click);
      // 
      // _buttonSaveDisp2
      // 
      resources.ApplyResources(this._buttonSaveDisp2, "_buttonSaveDisp2");
      this._buttonSaveDisp2.Name = "_buttonSaveDisp2";
      this._toolTip.SetToolTip(this._buttonSaveDisp2, resources.GetString("_buttonSaveDisp2.ToolTip"));
      this._buttonSaveDisp2.UseVisualStyleBackColor = true;
      this._buttonSaveDisp2.Click += new EventHandler(this._buttonSaveDisp2_Click);
      // 
      // _groupBoxCapture
      // 
      resources.ApplyResources(this._groupBoxCapture, "_groupBoxCapture");
      this._groupBoxCapture.Controls.Add(this._buttonCapture);
      this._groupBoxCapture.Controls.Add(this._comboBoxBankNo);
      this._groupBoxCapture.Controls.Add(this._pictureBoxCapture);
      this._groupBoxCapture.Name = "_groupBoxCapture";
      this._groupBoxCapture.TabStop = false;
      this._toolTip.SetToolTip(this._groupBoxCapture, resources.GetString("_groupBoxCapture.ToolTip"));
      // 
      // _buttonCapture
      // 
      resources.ApplyResources(this._buttonCapture, "_buttonCapture");
      this._buttonCapture.Name = "_buttonCapture";
      this._toolTip.SetToolTip(this._buttonCapture, resources.GetString("_buttonCapture.ToolTip"));
      this._buttonCapture.UseVisualStyleBackColor = true;
      this._buttonCapture.Click += new EventHandler(this._buttonCapture_Click);
      // 
      // _comboBoxBankNo
      // 
      resources.ApplyResources(this._comboBoxBankNo, "_comboBoxBankNo");
      this._comboBoxBankNo.DropDownStyle = ComboBoxStyle.DropDownList;
      this._comboBoxBankNo.FormattingEnabled = true;
      this._comboBoxBankNo.Name = "_comboBoxBankNo";
      this._toolTip.SetToolTip(this._comboBoxBankNo, resources.GetString("_comboBoxBankNo.ToolTip"));
      // 
      // _pictureBoxCapture
      // 
      resources.ApplyResources(this._pictureBoxCapture, "_pictureBoxCapture");
      this._pictureBoxCapture.BackColor = SystemColors.ControlDark;
      this._pictureBoxCapture.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxCapture.FrameBorderColor = Color.Transparent;
      this._pictureBoxCapture.Name = "_pictureBoxCapture";
      this._pictureBoxCapture.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxCapture, resources.GetString("_pictureBoxCapture.ToolTip"));
      this._pictureBoxCapture.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxCapture.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxCapture.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxCapture.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxCapture.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _contextMenuStrip
      // 
      resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
      this._contextMenuStrip.ImageScalingSize = new Size(28, 28);
      this._contextMenuStrip.Items.AddRange(new ToolStripItem[] {
        this._toolStripMenuItemDisp1,
        this._toolStripMenuItemDisp2});
      this._contextMenuStrip.Name = "_contextMenuStrip";
      this._contextMenuStrip.RenderMode = ToolStripRenderMode.System;
      this._toolTip.SetToolTip(this._contextMenuStrip, resources.GetString("_contextMenuStrip.ToolTip"));
      this._contextMenuStrip.Opening += new CancelEventHandler(this._contextMenuStrip_Opening);
      // 
      // _toolStripMenuItemDisp1
      // 
      resources.ApplyResources(this._toolStripMenuItemDisp1, "_toolStripMenuItemDisp1");
      this._toolStripMenuItemDisp1.Name = "_toolStripMenuItemDisp1";
      this._toolStripMenuItemDisp1.Click += new EventHandler(this._toolStripMenuItemDisp1_Click);
      // 
      // _toolStripMenuItemDisp2
      // 
      resources.ApplyResources(this._toolStripMenuItemDisp2, "_toolStripMenuItemDisp2");
      this._toolStripMenuItemDisp2.Name = "_toolStripMenuItemDisp2";
      this._toolStripMenuItemDisp2.Click += new EventHandler(this._toolStripMenuItemDisp2_Click);
      // 
      // _panelDisp1
      // 
      resources.ApplyResources(this._panelDisp1, "_panelDisp1");
      this._panelDisp1.Controls.Add(this._pictureBoxDisp1);
      this._panelDisp1.Controls.Add(this._buttonOpenDisp1);
      this._panelDisp1.Controls.Add(this._checkBoxInfoDisp1);
      this._panelDisp1.Controls.Add(this._labelDisp1);
      this._panelDisp1.Controls.Add(this._buttonSaveDisp1);
      this._panelDisp1.Name = "_panelDisp1";
      this._toolTip.SetToolTip(this._panelDisp1, resources.GetString("_panelDisp1.ToolTip"));
      this._panelDisp1.Paint += new PaintEventHandler(this._panelDisp1_Paint);
      // 
      // _pictureBoxDisp1
      // 
      resources.ApplyResources(this._pictureBoxDisp1, "_pictureBoxDisp1");
      this._pictureBoxDisp1.BackColor = SystemColors.ControlDark;
      this._pictureBoxDisp1.FrameBorderColor = Color.Transparent;
      this._pictureBoxDisp1.Name = "_pictureBoxDisp1";
      this._pictureBoxDisp1.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxDisp1, resources.GetString("_pictureBoxDisp1.ToolTip"));
      this._pictureBoxDisp1.DragDrop += new DragEventHandler(this.DisplayDragDrop);
      this._pictureBoxDisp1.DragEnter += new DragEventHandler(this.DisplayDragEnter);
      // 
      // _panelDisp2
      // 
      resources.ApplyResources(this._panelDisp2, "_panelDisp2");
      this._panelDisp2.Controls.Add(this._pictureBoxDisp2);
      this._panelDisp2.Controls.Add(this._buttonSaveDisp2);
      this._panelDisp2.Controls.Add(this._buttonOpenDisp2);
      this._panelDisp2.Controls.Add(this._checkBoxInfoDisp2);
      this._panelDisp2.Controls.Add(this._labelDisp2);
      this._panelDisp2.Name = "_panelDisp2";
      this._toolTip.SetToolTip(this._panelDisp2, resources.GetString("_panelDisp2.ToolTip"));
      this._panelDisp2.Paint += new PaintEventHandler(this._panelDisp2_Paint);
      // 
      // _pictureBoxDisp2
      // 
      resources.ApplyResources(this._pictureBoxDisp2, "_pictureBoxDisp2");
      this._pictureBoxDisp2.BackColor = SystemColors.ControlDark;
      this._pictureBoxDisp2.FrameBorderColor = Color.Transparent;
      this._pictureBoxDisp2.Name = "_pictureBoxDisp2";
      this._pictureBoxDisp2.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxDisp2, resources.GetString("_pictureBoxDisp2.ToolTip"));
      this._pictureBoxDisp2.DragDrop += new DragEventHandler(this.DisplayDragDrop);
      this._pictureBoxDisp2.DragEnter += new DragEventHandler(this.DisplayDragEnter);
      // 
      // _bgWorkerReader
      // 
      this._bgWorkerReader.WorkerReportsProgress = true;
      this._bgWorkerReader.WorkerSupportsCancellation = true;
      this._bgWorkerReader.DoWork += new DoWorkEventHandler(this._bgWorkerReader_DoWork);
      this._bgWorkerReader.ProgressChanged += new ProgressChangedEventHandler(this._bgWorkerReader_ProgressChanged);
      this._bgWorkerReader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._bgWorker_RunWorkerCompleted);
      // 
      // _btnRefresh
      // 
      resources.ApplyResources(this._btnRefresh, "_btnRefresh");
      this._btnRefresh.Name = "_btnRefresh";
      this._toolTip.SetToolTip(this._btnRefresh, resources.GetString("_btnRefresh.ToolTip"));
      this._btnRefresh.UseVisualStyleBackColor = true;
      this._btnRefresh.Click += new EventHandler(this._btnRefresh_Click);
      // 
      // _panelRead
      // 
      resources.ApplyResources(this._panelRead, "_panelRead");
      this._panelRead.Controls.Add(this._panelLatest);
      this._panelRead.Name = "_panelRead";
      this._toolTip.SetToolTip(this._panelRead, resources.GetString("_panelRead.ToolTip"));
      // 
      // _panelLatest
      // 
      resources.ApplyResources(this._panelLatest, "_panelLatest");
      this._panelLatest.BackColor = SystemColors.Control;
      this._panelLatest.Controls.Add(this._flowLayoutPanelLatest);
      this._panelLatest.Name = "_panelLatest";
      this._toolTip.SetToolTip(this._panelLatest, resources.GetString("_panelLatest.ToolTip"));
      this._panelLatest.Click += new EventHandler(this.Panel_Click);
      // 
      // _flowLayoutPanelLatest
      // 
      resources.ApplyResources(this._flowLayoutPanelLatest, "_flowLayoutPanelLatest");
      this._flowLayoutPanelLatest.BackColor = Color.White;
      this._flowLayoutPanelLatest.BorderStyle = BorderStyle.FixedSingle;
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest1);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest2);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest3);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest4);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest5);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest6);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest7);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest8);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest9);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest10);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest11);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest12);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest13);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest14);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest15);
      this._flowLayoutPanelLatest.Controls.Add(this._panelLatest16);
      this._flowLayoutPanelLatest.Name = "_flowLayoutPanelLatest";
      this._toolTip.SetToolTip(this._flowLayoutPanelLatest, resources.GetString("_flowLayoutPanelLatest.ToolTip"));
      this._flowLayoutPanelLatest.Click += new EventHandler(this.Panel_Click);
      // 
      // _panelLatest1
      // 
      resources.ApplyResources(this._panelLatest1, "_panelLatest1");
      this._panelLatest1.BackColor = Color.Transparent;
      this._panelLatest1.Controls.Add(this._pictureBoxLatestTopIcon);
      this._panelLatest1.Controls.Add(this._lineLatest1);
      this._panelLatest1.Controls.Add(this._labelLatestReadType1);
      this._panelLatest1.Controls.Add(this._pictureBoxLatest1);
      this._panelLatest1.Controls.Add(this._labelLatestBank1);
      this._panelLatest1.Name = "_panelLatest1";
      this._toolTip.SetToolTip(this._panelLatest1, resources.GetString("_panelLatest1.ToolTip"));
      this._panelLatest1.Click += new EventHandler(this.Panel_Click);
      // 
      // _pictureBoxLatestTopIcon
      // 
      resources.ApplyResources(this._pictureBoxLatestTopIcon, "_pictureBoxLatestTopIcon");
      this._pictureBoxLatestTopIcon.Image = Resources.new_copy_80px;
      this._pictureBoxLatestTopIcon.Name = "_pictureBoxLatestTopIcon";
      this._pictureBoxLatestTopIcon.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatestTopIcon, resources.GetString("_pictureBoxLatestTopIcon.ToolTip"));
      // 
      // _lineLatest1
      // 
      resources.ApplyResources(this._lineLatest1, "_lineLatest1");
      this._lineLatest1.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest1.Name = "_lineLatest1";
      this._toolTip.SetToolTip(this._lineLatest1, resources.GetString("_lineLatest1.ToolTip"));
      // 
      // _labelLatestReadType1
      // 
      resources.ApplyResources(this._labelLatestReadType1, "_labelLatestReadType1");
      this._labelLatestReadType1.ForeColor = Color.Black;
      this._labelLatestReadType1.Name = "_labelLatestReadType1";
      this._toolTip.SetToolTip(this._labelLatestReadType1, resources.GetString("_labelLatestReadType1.ToolTip"));
      // 
      // _pictureBoxLatest1
      // 
      resources.ApplyResources(this._pictureBoxLatest1, "_pictureBoxLatest1");
      this._pictureBoxLatest1.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest1.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest1.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest1.Name = "_pictureBoxLatest1";
      this._pictureBoxLatest1.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest1, resources.GetString("_pictureBoxLatest1.ToolTip"));
      this._pictureBoxLatest1.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest1.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest1.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest1.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest1.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank1
      // 
      resources.ApplyResources(this._labelLatestBank1, "_labelLatestBank1");
      this._labelLatestBank1.Name = "_labelLatestBank1";
      this._toolTip.SetToolTip(this._labelLatestBank1, resources.GetString("_labelLatestBank1.ToolTip"));
      // 
      // _panelLatest2
      // 
      resources.ApplyResources(this._panelLatest2, "_panelLatest2");
      this._panelLatest2.BackColor = Color.Transparent;
      this._panelLatest2.Controls.Add(this._lineLatest2);
      this._panelLatest2.Controls.Add(this._labelLatestReadType2);
      this._panelLatest2.Controls.Add(this._pictureBoxLatest2);
      this._panelLatest2.Controls.Add(this._labelLatestBank2);
      this._panelLatest2.Name = "_panelLatest2";
      this._toolTip.SetToolTip(this._panelLatest2, resources.GetString("_panelLatest2.ToolTip"));
      this._panelLatest2.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest2
      // 
      resources.ApplyResources(this._lineLatest2, "_lineLatest2");
      this._lineLatest2.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest2.Name = "_lineLatest2";
      this._toolTip.SetToolTip(this._lineLatest2, resources.GetString("_lineLatest2.ToolTip"));
      // 
      // _labelLatestReadType2
      // 
      resources.ApplyResources(this._labelLatestReadType2, "_labelLatestReadType2");
      this._labelLatestReadType2.Name = "_labelLatestReadType2";
      this._toolTip.SetToolTip(this._labelLatestReadType2, resources.GetString("_labelLatestReadType2.ToolTip"));
      // 
      // _pictureBoxLatest2
      // 
      resources.ApplyResources(this._pictureBoxLatest2, "_pictureBoxLatest2");
      this._pictureBoxLatest2.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest2.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest2.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest2.Name = "_pictureBoxLatest2";
      this._pictureBoxLatest2.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest2, resources.GetString("_pictureBoxLatest2.ToolTip"));
      this._pictureBoxLatest2.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest2.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest2.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest2.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest2.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank2
      // 
      resources.ApplyResources(this._labelLatestBank2, "_labelLatestBank2");
      this._labelLatestBank2.Name = "_labelLatestBank2";
      this._toolTip.SetToolTip(this._labelLatestBank2, resources.GetString("_labelLatestBank2.ToolTip"));
      // 
      // _panelLatest3
      // 
      resources.ApplyResources(this._panelLatest3, "_panelLatest3");
      this._panelLatest3.BackColor = Color.Transparent;
      this._panelLatest3.Controls.Add(this._lineLatest3);
      this._panelLatest3.Controls.Add(this._labelLatestReadType3);
      this._panelLatest3.Controls.Add(this._pictureBoxLatest3);
      this._panelLatest3.Controls.Add(this._labelLatestBank3);
      this._panelLatest3.Name = "_panelLatest3";
      this._toolTip.SetToolTip(this._panelLatest3, resources.GetString("_panelLatest3.ToolTip"));
      this._panelLatest3.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest3
      // 
      resources.ApplyResources(this._lineLatest3, "_lineLatest3");
      this._lineLatest3.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest3.Name = "_lineLatest3";
      this._toolTip.SetToolTip(this._lineLatest3, resources.GetString("_lineLatest3.ToolTip"));
      // 
      // _labelLatestReadType3
      // 
      resources.ApplyResources(this._labelLatestReadType3, "_labelLatestReadType3");
      this._labelLatestReadType3.Name = "_labelLatestReadType3";
      this._toolTip.SetToolTip(this._labelLatestReadType3, resources.GetString("_labelLatestReadType3.ToolTip"));
      // 
      // _pictureBoxLatest3
      // 
      resources.ApplyResources(this._pictureBoxLatest3, "_pictureBoxLatest3");
      this._pictureBoxLatest3.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest3.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest3.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest3.Name = "_pictureBoxLatest3";
      this._pictureBoxLatest3.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest3, resources.GetString("_pictureBoxLatest3.ToolTip"));
      this._pictureBoxLatest3.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest3.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest3.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest3.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest3.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank3
      // 
      resources.ApplyResources(this._labelLatestBank3, "_labelLatestBank3");
      this._labelLatestBank3.Name = "_labelLatestBank3";
      this._toolTip.SetToolTip(this._labelLatestBank3, resources.GetString("_labelLatestBank3.ToolTip"));
      // 
      // _panelLatest4
      // 
      resources.ApplyResources(this._panelLatest4, "_panelLatest4");
      this._panelLatest4.BackColor = Color.Transparent;
      this._panelLatest4.Controls.Add(this._lineLatest4);
      this._panelLatest4.Controls.Add(this._labelLatestReadType4);
      this._panelLatest4.Controls.Add(this._pictureBoxLatest4);
      this._panelLatest4.Controls.Add(this._labelLatestBank4);
      this._panelLatest4.Name = "_panelLatest4";
      this._toolTip.SetToolTip(this._panelLatest4, resources.GetString("_panelLatest4.ToolTip"));
      this._panelLatest4.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest4
      // 
      resources.ApplyResources(this._lineLatest4, "_lineLatest4");
      this._lineLatest4.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest4.Name = "_lineLatest4";
      this._toolTip.SetToolTip(this._lineLatest4, resources.GetString("_lineLatest4.ToolTip"));
      // 
      // _labelLatestReadType4
      // 
      resources.ApplyResources(this._labelLatestReadType4, "_labelLatestReadType4");
      this._labelLatestReadType4.Name = "_labelLatestReadType4";
      this._toolTip.SetToolTip(this._labelLatestReadType4, resources.GetString("_labelLatestReadType4.ToolTip"));
      // 
      // _pictureBoxLatest4
      // 
      resources.ApplyResources(this._pictureBoxLatest4, "_pictureBoxLatest4");
      this._pictureBoxLatest4.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest4.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest4.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest4.Name = "_pictureBoxLatest4";
      this._pictureBoxLatest4.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest4, resources.GetString("_pictureBoxLatest4.ToolTip"));
      this._pictureBoxLatest4.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest4.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest4.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest4.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest4.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank4
      // 
      resources.ApplyResources(this._labelLatestBank4, "_labelLatestBank4");
      this._labelLatestBank4.Name = "_labelLatestBank4";
      this._toolTip.SetToolTip(this._labelLatestBank4, resources.GetString("_labelLatestBank4.ToolTip"));
      // 
      // _panelLatest5
      // 
      resources.ApplyResources(this._panelLatest5, "_panelLatest5");
      this._panelLatest5.BackColor = Color.Transparent;
      this._panelLatest5.Controls.Add(this._lineLatest5);
      this._panelLatest5.Controls.Add(this._labelLatestReadType5);
      this._panelLatest5.Controls.Add(this._pictureBoxLatest5);
      this._panelLatest5.Controls.Add(this._labelLatestBank5);
      this._panelLatest5.Name = "_panelLatest5";
      this._toolTip.SetToolTip(this._panelLatest5, resources.GetString("_panelLatest5.ToolTip"));
      this._panelLatest5.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest5
      // 
      resources.ApplyResources(this._lineLatest5, "_lineLatest5");
      this._lineLatest5.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest5.Name = "_lineLatest5";
      this._toolTip.SetToolTip(this._lineLatest5, resources.GetString("_lineLatest5.ToolTip"));
      // 
      // _labelLatestReadType5
      // 
      resources.ApplyResources(this._labelLatestReadType5, "_labelLatestReadType5");
      this._labelLatestReadType5.Name = "_labelLatestReadType5";
      this._toolTip.SetToolTip(this._labelLatestReadType5, resources.GetString("_labelLatestReadType5.ToolTip"));
      // 
      // _pictureBoxLatest5
      // 
      resources.ApplyResources(this._pictureBoxLatest5, "_pictureBoxLatest5");
      this._pictureBoxLatest5.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest5.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest5.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest5.Name = "_pictureBoxLatest5";
      this._pictureBoxLatest5.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest5, resources.GetString("_pictureBoxLatest5.ToolTip"));
      this._pictureBoxLatest5.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest5.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest5.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest5.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest5.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank5
      // 
      resources.ApplyResources(this._labelLatestBank5, "_labelLatestBank5");
      this._labelLatestBank5.Name = "_labelLatestBank5";
      this._toolTip.SetToolTip(this._labelLatestBank5, resources.GetString("_labelLatestBank5.ToolTip"));
      // 
      // _panelLatest6
      // 
      resources.ApplyResources(this._panelLatest6, "_panelLatest6");
      this._panelLatest6.BackColor = Color.Transparent;
      this._panelLatest6.Controls.Add(this._lineLatest6);
      this._panelLatest6.Controls.Add(this._labelLatestReadType6);
      this._panelLatest6.Controls.Add(this._pictureBoxLatest6);
      this._panelLatest6.Controls.Add(this._labelLatestBank6);
      this._panelLatest6.Name = "_panelLatest6";
      this._toolTip.SetToolTip(this._panelLatest6, resources.GetString("_panelLatest6.ToolTip"));
      this._panelLatest6.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest6
      // 
      resources.ApplyResources(this._lineLatest6, "_lineLatest6");
      this._lineLatest6.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest6.Name = "_lineLatest6";
      this._toolTip.SetToolTip(this._lineLatest6, resources.GetString("_lineLatest6.ToolTip"));
      // 
      // _labelLatestReadType6
      // 
      resources.ApplyResources(this._labelLatestReadType6, "_labelLatestReadType6");
      this._labelLatestReadType6.Name = "_labelLatestReadType6";
      this._toolTip.SetToolTip(this._labelLatestReadType6, resources.GetString("_labelLatestReadType6.ToolTip"));
      // 
      // _pictureBoxLatest6
      // 
      resources.ApplyResources(this._pictureBoxLatest6, "_pictureBoxLatest6");
      this._pictureBoxLatest6.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest6.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest6.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest6.Name = "_pictureBoxLatest6";
      this._pictureBoxLatest6.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest6, resources.GetString("_pictureBoxLatest6.ToolTip"));
      this._pictureBoxLatest6.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest6.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest6.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest6.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest6.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank6
      // 
      resources.ApplyResources(this._labelLatestBank6, "_labelLatestBank6");
      this._labelLatestBank6.Name = "_labelLatestBank6";
      this._toolTip.SetToolTip(this._labelLatestBank6, resources.GetString("_labelLatestBank6.ToolTip"));
      // 
      // _panelLatest7
      // 
      resources.ApplyResources(this._panelLatest7, "_panelLatest7");
      this._panelLatest7.BackColor = Color.Transparent;
      this._panelLatest7.Controls.Add(this._lineLatest7);
      this._panelLatest7.Controls.Add(this._labelLatestReadType7);
      this._panelLatest7.Controls.Add(this._pictureBoxLatest7);
      this._panelLatest7.Controls.Add(this._labelLatestBank7);
      this._panelLatest7.Name = "_panelLatest7";
      this._toolTip.SetToolTip(this._panelLatest7, resources.GetString("_panelLatest7.ToolTip"));
      this._panelLatest7.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest7
      // 
      resources.ApplyResources(this._lineLatest7, "_lineLatest7");
      this._lineLatest7.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest7.Name = "_lineLatest7";
      this._toolTip.SetToolTip(this._lineLatest7, resources.GetString("_lineLatest7.ToolTip"));
      // 
      // _labelLatestReadType7
      // 
      resources.ApplyResources(this._labelLatestReadType7, "_labelLatestReadType7");
      this._labelLatestReadType7.Name = "_labelLatestReadType7";
      this._toolTip.SetToolTip(this._labelLatestReadType7, resources.GetString("_labelLatestReadType7.ToolTip"));
      // 
      // _pictureBoxLatest7
      // 
      resources.ApplyResources(this._pictureBoxLatest7, "_pictureBoxLatest7");
      this._pictureBoxLatest7.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest7.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest7.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest7.Name = "_pictureBoxLatest7";
      this._pictureBoxLatest7.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest7, resources.GetString("_pictureBoxLatest7.ToolTip"));
      this._pictureBoxLatest7.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest7.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest7.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest7.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest7.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank7
      // 
      resources.ApplyResources(this._labelLatestBank7, "_labelLatestBank7");
      this._labelLatestBank7.Name = "_labelLatestBank7";
      this._toolTip.SetToolTip(this._labelLatestBank7, resources.GetString("_labelLatestBank7.ToolTip"));
      // 
      // _panelLatest8
      // 
      resources.ApplyResources(this._panelLatest8, "_panelLatest8");
      this._panelLatest8.BackColor = Color.Transparent;
      this._panelLatest8.Controls.Add(this._lineLatest8);
      this._panelLatest8.Controls.Add(this._labelLatestReadType8);
      this._panelLatest8.Controls.Add(this._pictureBoxLatest8);
      this._panelLatest8.Controls.Add(this._labelLatestBank8);
      this._panelLatest8.Name = "_panelLatest8";
      this._toolTip.SetToolTip(this._panelLatest8, resources.GetString("_panelLatest8.ToolTip"));
      this._panelLatest8.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest8
      // 
      resources.ApplyResources(this._lineLatest8, "_lineLatest8");
      this._lineLatest8.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest8.Name = "_lineLatest8";
      this._toolTip.SetToolTip(this._lineLatest8, resources.GetString("_lineLatest8.ToolTip"));
      // 
      // _labelLatestReadType8
      // 
      resources.ApplyResources(this._labelLatestReadType8, "_labelLatestReadType8");
      this._labelLatestReadType8.Name = "_labelLatestReadType8";
      this._toolTip.SetToolTip(this._labelLatestReadType8, resources.GetString("_labelLatestReadType8.ToolTip"));
      // 
      // _pictureBoxLatest8
      // 
      resources.ApplyResources(this._pictureBoxLatest8, "_pictureBoxLatest8");
      this._pictureBoxLatest8.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest8.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest8.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest8.Name = "_pictureBoxLatest8";
      this._pictureBoxLatest8.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest8, resources.GetString("_pictureBoxLatest8.ToolTip"));
      this._pictureBoxLatest8.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest8.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest8.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest8.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest8.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank8
      // 
      resources.ApplyResources(this._labelLatestBank8, "_labelLatestBank8");
      this._labelLatestBank8.Name = "_labelLatestBank8";
      this._toolTip.SetToolTip(this._labelLatestBank8, resources.GetString("_labelLatestBank8.ToolTip"));
      // 
      // _panelLatest9
      // 
      resources.ApplyResources(this._panelLatest9, "_panelLatest9");
      this._panelLatest9.BackColor = Color.Transparent;
      this._panelLatest9.Controls.Add(this._lineLatest9);
      this._panelLatest9.Controls.Add(this._labelLatestReadType9);
      this._panelLatest9.Controls.Add(this._pictureBoxLatest9);
      this._panelLatest9.Controls.Add(this._labelLatestBank9);
      this._panelLatest9.Name = "_panelLatest9";
      this._toolTip.SetToolTip(this._panelLatest9, resources.GetString("_panelLatest9.ToolTip"));
      this._panelLatest9.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest9
      // 
      resources.ApplyResources(this._lineLatest9, "_lineLatest9");
      this._lineLatest9.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest9.Name = "_lineLatest9";
      this._toolTip.SetToolTip(this._lineLatest9, resources.GetString("_lineLatest9.ToolTip"));
      // 
      // _labelLatestReadType9
      // 
      resources.ApplyResources(this._labelLatestReadType9, "_labelLatestReadType9");
      this._labelLatestReadType9.Name = "_labelLatestReadType9";
      this._toolTip.SetToolTip(this._labelLatestReadType9, resources.GetString("_labelLatestReadType9.ToolTip"));
      // 
      // _pictureBoxLatest9
      // 
      resources.ApplyResources(this._pictureBoxLatest9, "_pictureBoxLatest9");
      this._pictureBoxLatest9.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest9.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest9.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest9.Name = "_pictureBoxLatest9";
      this._pictureBoxLatest9.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest9, resources.GetString("_pictureBoxLatest9.ToolTip"));
      this._pictureBoxLatest9.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest9.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest9.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest9.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest9.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank9
      // 
      resources.ApplyResources(this._labelLatestBank9, "_labelLatestBank9");
      this._labelLatestBank9.Name = "_labelLatestBank9";
      this._toolTip.SetToolTip(this._labelLatestBank9, resources.GetString("_labelLatestBank9.ToolTip"));
      // 
      // _panelLatest10
      // 
      resources.ApplyResources(this._panelLatest10, "_panelLatest10");
      this._panelLatest10.BackColor = Color.Transparent;
      this._panelLatest10.Controls.Add(this._lineLatest10);
      this._panelLatest10.Controls.Add(this._labelLatestReadType10);
      this._panelLatest10.Controls.Add(this._pictureBoxLatest10);
      this._panelLatest10.Controls.Add(this._labelLatestBank10);
      this._panelLatest10.Name = "_panelLatest10";
      this._toolTip.SetToolTip(this._panelLatest10, resources.GetString("_panelLatest10.ToolTip"));
      this._panelLatest10.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest10
      // 
      resources.ApplyResources(this._lineLatest10, "_lineLatest10");
      this._lineLatest10.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest10.Name = "_lineLatest10";
      this._toolTip.SetToolTip(this._lineLatest10, resources.GetString("_lineLatest10.ToolTip"));
      // 
      // _labelLatestReadType10
      // 
      resources.ApplyResources(this._labelLatestReadType10, "_labelLatestReadType10");
      this._labelLatestReadType10.Name = "_labelLatestReadType10";
      this._toolTip.SetToolTip(this._labelLatestReadType10, resources.GetString("_labelLatestReadType10.ToolTip"));
      // 
      // _pictureBoxLatest10
      // 
      resources.ApplyResources(this._pictureBoxLatest10, "_pictureBoxLatest10");
      this._pictureBoxLatest10.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest10.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest10.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest10.Name = "_pictureBoxLatest10";
      this._pictureBoxLatest10.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest10, resources.GetString("_pictureBoxLatest10.ToolTip"));
      this._pictureBoxLatest10.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest10.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest10.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest10.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest10.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank10
      // 
      resources.ApplyResources(this._labelLatestBank10, "_labelLatestBank10");
      this._labelLatestBank10.Name = "_labelLatestBank10";
      this._toolTip.SetToolTip(this._labelLatestBank10, resources.GetString("_labelLatestBank10.ToolTip"));
      // 
      // _panelLatest11
      // 
      resources.ApplyResources(this._panelLatest11, "_panelLatest11");
      this._panelLatest11.BackColor = Color.Transparent;
      this._panelLatest11.Controls.Add(this._labelLatestReadType11);
      this._panelLatest11.Controls.Add(this._lineLatest11);
      this._panelLatest11.Controls.Add(this._pictureBoxLatest11);
      this._panelLatest11.Controls.Add(this._labelLatestBank11);
      this._panelLatest11.Name = "_panelLatest11";
      this._toolTip.SetToolTip(this._panelLatest11, resources.GetString("_panelLatest11.ToolTip"));
      this._panelLatest11.Click += new EventHandler(this.Panel_Click);
      // 
      // _labelLatestReadType11
      // 
      resources.ApplyResources(this._labelLatestReadType11, "_labelLatestReadType11");
      this._labelLatestReadType11.Name = "_labelLatestReadType11";
      this._toolTip.SetToolTip(this._labelLatestReadType11, resources.GetString("_labelLatestReadType11.ToolTip"));
      // 
      // _lineLatest11
      // 
      resources.ApplyResources(this._lineLatest11, "_lineLatest11");
      this._lineLatest11.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest11.Name = "_lineLatest11";
      this._toolTip.SetToolTip(this._lineLatest11, resources.GetString("_lineLatest11.ToolTip"));
      // 
      // _pictureBoxLatest11
      // 
      resources.ApplyResources(this._pictureBoxLatest11, "_pictureBoxLatest11");
      this._pictureBoxLatest11.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest11.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest11.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest11.Name = "_pictureBoxLatest11";
      this._pictureBoxLatest11.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest11, resources.GetString("_pictureBoxLatest11.ToolTip"));
      this._pictureBoxLatest11.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest11.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest11.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest11.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest11.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank11
      // 
      resources.ApplyResources(this._labelLatestBank11, "_labelLatestBank11");
      this._labelLatestBank11.Name = "_labelLatestBank11";
      this._toolTip.SetToolTip(this._labelLatestBank11, resources.GetString("_labelLatestBank11.ToolTip"));
      // 
      // _panelLatest12
      // 
      resources.ApplyResources(this._panelLatest12, "_panelLatest12");
      this._panelLatest12.BackColor = Color.Transparent;
      this._panelLatest12.Controls.Add(this._lineLatest12);
      this._panelLatest12.Controls.Add(this._labelLatestReadType12);
      this._panelLatest12.Controls.Add(this._pictureBoxLatest12);
      this._panelLatest12.Controls.Add(this._labelLatestBank12);
      this._panelLatest12.Name = "_panelLatest12";
      this._toolTip.SetToolTip(this._panelLatest12, resources.GetString("_panelLatest12.ToolTip"));
      this._panelLatest12.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest12
      // 
      resources.ApplyResources(this._lineLatest12, "_lineLatest12");
      this._lineLatest12.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest12.Name = "_lineLatest12";
      this._toolTip.SetToolTip(this._lineLatest12, resources.GetString("_lineLatest12.ToolTip"));
      // 
      // _labelLatestReadType12
      // 
      resources.ApplyResources(this._labelLatestReadType12, "_labelLatestReadType12");
      this._labelLatestReadType12.Name = "_labelLatestReadType12";
      this._toolTip.SetToolTip(this._labelLatestReadType12, resources.GetString("_labelLatestReadType12.ToolTip"));
      // 
      // _pictureBoxLatest12
      // 
      resources.ApplyResources(this._pictureBoxLatest12, "_pictureBoxLatest12");
      this._pictureBoxLatest12.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest12.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest12.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest12.Name = "_pictureBoxLatest12";
      this._pictureBoxLatest12.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest12, resources.GetString("_pictureBoxLatest12.ToolTip"));
      this._pictureBoxLatest12.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest12.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest12.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest12.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest12.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank12
      // 
      resources.ApplyResources(this._labelLatestBank12, "_labelLatestBank12");
      this._labelLatestBank12.Name = "_labelLatestBank12";
      this._toolTip.SetToolTip(this._labelLatestBank12, resources.GetString("_labelLatestBank12.ToolTip"));
      // 
      // _panelLatest13
      // 
      resources.ApplyResources(this._panelLatest13, "_panelLatest13");
      this._panelLatest13.BackColor = Color.Transparent;
      this._panelLatest13.Controls.Add(this._lineLatest13);
      this._panelLatest13.Controls.Add(this._labelLatestReadType13);
      this._panelLatest13.Controls.Add(this._pictureBoxLatest13);
      this._panelLatest13.Controls.Add(this._labelLatestBank13);
      this._panelLatest13.Name = "_panelLatest13";
      this._toolTip.SetToolTip(this._panelLatest13, resources.GetString("_panelLatest13.ToolTip"));
      this._panelLatest13.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest13
      // 
      resources.ApplyResources(this._lineLatest13, "_lineLatest13");
      this._lineLatest13.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest13.Name = "_lineLatest13";
      this._toolTip.SetToolTip(this._lineLatest13, resources.GetString("_lineLatest13.ToolTip"));
      this._lineLatest13.Click += new EventHandler(this.Panel_Click);
      // 
      // _labelLatestReadType13
      // 
      resources.ApplyResources(this._labelLatestReadType13, "_labelLatestReadType13");
      this._labelLatestReadType13.Name = "_labelLatestReadType13";
      this._toolTip.SetToolTip(this._labelLatestReadType13, resources.GetString("_labelLatestReadType13.ToolTip"));
      // 
      // _pictureBoxLatest13
      // 
      resources.ApplyResources(this._pictureBoxLatest13, "_pictureBoxLatest13");
      this._pictureBoxLatest13.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest13.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest13.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest13.Name = "_pictureBoxLatest13";
      this._pictureBoxLatest13.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest13, resources.GetString("_pictureBoxLatest13.ToolTip"));
      this._pictureBoxLatest13.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest13.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest13.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest13.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest13.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank13
      // 
      resources.ApplyResources(this._labelLatestBank13, "_labelLatestBank13");
      this._labelLatestBank13.Name = "_labelLatestBank13";
      this._toolTip.SetToolTip(this._labelLatestBank13, resources.GetString("_labelLatestBank13.ToolTip"));
      // 
      // _panelLatest14
      // 
      resources.ApplyResources(this._panelLatest14, "_panelLatest14");
      this._panelLatest14.BackColor = Color.Transparent;
      this._panelLatest14.Controls.Add(this._lineLatest14);
      this._panelLatest14.Controls.Add(this._labelLatestReadType14);
      this._panelLatest14.Controls.Add(this._pictureBoxLatest14);
      this._panelLatest14.Controls.Add(this._labelLatestBank14);
      this._panelLatest14.Name = "_panelLatest14";
      this._toolTip.SetToolTip(this._panelLatest14, resources.GetString("_panelLatest14.ToolTip"));
      // 
      // _lineLatest14
      // 
      resources.ApplyResources(this._lineLatest14, "_lineLatest14");
      this._lineLatest14.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest14.Name = "_lineLatest14";
      this._toolTip.SetToolTip(this._lineLatest14, resources.GetString("_lineLatest14.ToolTip"));
      // 
      // _labelLatestReadType14
      // 
      resources.ApplyResources(this._labelLatestReadType14, "_labelLatestReadType14");
      this._labelLatestReadType14.Name = "_labelLatestReadType14";
      this._toolTip.SetToolTip(this._labelLatestReadType14, resources.GetString("_labelLatestReadType14.ToolTip"));
      // 
      // _pictureBoxLatest14
      // 
      resources.ApplyResources(this._pictureBoxLatest14, "_pictureBoxLatest14");
      this._pictureBoxLatest14.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest14.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest14.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest14.Name = "_pictureBoxLatest14";
      this._pictureBoxLatest14.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest14, resources.GetString("_pictureBoxLatest14.ToolTip"));
      this._pictureBoxLatest14.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest14.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest14.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest14.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest14.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank14
      // 
      resources.ApplyResources(this._labelLatestBank14, "_labelLatestBank14");
      this._labelLatestBank14.Name = "_labelLatestBank14";
      this._toolTip.SetToolTip(this._labelLatestBank14, resources.GetString("_labelLatestBank14.ToolTip"));
      // 
      // _panelLatest15
      // 
      resources.ApplyResources(this._panelLatest15, "_panelLatest15");
      this._panelLatest15.BackColor = Color.Transparent;
      this._panelLatest15.Controls.Add(this._lineLatest15);
      this._panelLatest15.Controls.Add(this._labelLatestReadType15);
      this._panelLatest15.Controls.Add(this._pictureBoxLatest15);
      this._panelLatest15.Controls.Add(this._labelLatestBank15);
      this._panelLatest15.Name = "_panelLatest15";
      this._toolTip.SetToolTip(this._panelLatest15, resources.GetString("_panelLatest15.ToolTip"));
      this._panelLatest15.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest15
      // 
      resources.ApplyResources(this._lineLatest15, "_lineLatest15");
      this._lineLatest15.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest15.Name = "_lineLatest15";
      this._toolTip.SetToolTip(this._lineLatest15, resources.GetString("_lineLatest15.ToolTip"));
      // 
      // _labelLatestReadType15
      // 
      resources.ApplyResources(this._labelLatestReadType15, "_labelLatestReadType15");
      this._labelLatestReadType15.Name = "_labelLatestReadType15";
      this._toolTip.SetToolTip(this._labelLatestReadType15, resources.GetString("_labelLatestReadType15.ToolTip"));
      // 
      // _pictureBoxLatest15
      // 
      resources.ApplyResources(this._pictureBoxLatest15, "_pictureBoxLatest15");
      this._pictureBoxLatest15.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest15.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest15.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest15.Name = "_pictureBoxLatest15";
      this._pictureBoxLatest15.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest15, resources.GetString("_pictureBoxLatest15.ToolTip"));
      this._pictureBoxLatest15.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest15.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest15.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest15.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest15.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank15
      // 
      resources.ApplyResources(this._labelLatestBank15, "_labelLatestBank15");
      this._labelLatestBank15.Name = "_labelLatestBank15";
      this._toolTip.SetToolTip(this._labelLatestBank15, resources.GetString("_labelLatestBank15.ToolTip"));
      // 
      // _panelLatest16
      // 
      resources.ApplyResources(this._panelLatest16, "_panelLatest16");
      this._panelLatest16.BackColor = Color.Transparent;
      this._panelLatest16.Controls.Add(this._lineLatest16);
      this._panelLatest16.Controls.Add(this._labelLatestReadType16);
      this._panelLatest16.Controls.Add(this._pictureBoxLatest16);
      this._panelLatest16.Controls.Add(this._labelLatestBank16);
      this._panelLatest16.Name = "_panelLatest16";
      this._toolTip.SetToolTip(this._panelLatest16, resources.GetString("_panelLatest16.ToolTip"));
      this._panelLatest16.Click += new EventHandler(this.Panel_Click);
      // 
      // _lineLatest16
      // 
      resources.ApplyResources(this._lineLatest16, "_lineLatest16");
      this._lineLatest16.BorderStyle = BorderStyle.FixedSingle;
      this._lineLatest16.Name = "_lineLatest16";
      this._toolTip.SetToolTip(this._lineLatest16, resources.GetString("_lineLatest16.ToolTip"));
      // 
      // _labelLatestReadType16
      // 
      resources.ApplyResources(this._labelLatestReadType16, "_labelLatestReadType16");
      this._labelLatestReadType16.Name = "_labelLatestReadType16";
      this._toolTip.SetToolTip(this._labelLatestReadType16, resources.GetString("_labelLatestReadType16.ToolTip"));
      // 
      // _pictureBoxLatest16
      // 
      resources.ApplyResources(this._pictureBoxLatest16, "_pictureBoxLatest16");
      this._pictureBoxLatest16.BackColor = SystemColors.ControlDark;
      this._pictureBoxLatest16.ContextMenuStrip = this._contextMenuStrip;
      this._pictureBoxLatest16.FrameBorderColor = Color.Transparent;
      this._pictureBoxLatest16.Name = "_pictureBoxLatest16";
      this._pictureBoxLatest16.TabStop = false;
      this._toolTip.SetToolTip(this._pictureBoxLatest16, resources.GetString("_pictureBoxLatest16.ToolTip"));
      this._pictureBoxLatest16.Click += new EventHandler(this.PictureBoxClick);
      this._pictureBoxLatest16.GiveFeedback += new GiveFeedbackEventHandler(this.PictureBoxGiveFeedback);
      this._pictureBoxLatest16.MouseDown += new MouseEventHandler(this.PictureBoxMouseDown);
      this._pictureBoxLatest16.MouseMove += new MouseEventHandler(this.PictureBoxMouseMove);
      this._pictureBoxLatest16.MouseUp += new MouseEventHandler(this.PictureBoxMouseUp);
      // 
      // _labelLatestBank16
      // 
      resources.ApplyResources(this._labelLatestBank16, "_labelLatestBank16");
      this._labelLatestBank16.Name = "_labelLatestBank16";
      this._toolTip.SetToolTip(this._labelLatestBank16, resources.GetString("_labelLatestBank16.ToolTip"));
      // 
      // _groupBoxLatest
      // 
      resources.ApplyResources(this._groupBoxLatest, "_groupBoxLatest");
      this._groupBoxLatest.Controls.Add(this._btnRefresh);
      this._groupBoxLatest.Controls.Add(this._panelRead);
      this._groupBoxLatest.Name = "_groupBoxLatest";
      this._groupBoxLatest.TabStop = false;
      this._toolTip.SetToolTip(this._groupBoxLatest, resources.GetString("_groupBoxLatest.ToolTip"));
      // 
      // PictureViewerForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this._panelDisp1);
      this.Controls.Add(this._panelDisp2);
      this.Controls.Add(this._groupBoxLatest);
      this.Controls.Add(this._groupBoxCapture);
      this.DoubleBuffered = true;
      this.MinimizeBox = false;
      this.Name = "PictureViewerForm";
      this.ShowInTaskbar = false;
      this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      windowFormSettings.WindowLocation = new Point(15, -225);
      windowFormSettings.WindowSize = new Size(832, 812);
      windowFormSettings.WindowState = FormWindowState.Normal;
      this.WindowSettings = windowFormSettings;
      this._groupBoxCapture.ResumeLayout(false);
      ((ISupportInitialize)this._pictureBoxCapture).EndInit();
      this._contextMenuStrip.ResumeLayout(false);
      this._panelDisp1.ResumeLayout(false);
      this._panelDisp1.PerformLayout();
      ((ISupportInitialize)this._pictureBoxDisp1).EndInit();
      this._panelDisp2.ResumeLayout(false);
      this._panelDisp2.PerformLayout();
      ((ISupportInitialize)this._pictureBoxDisp2).EndInit();
      this._panelRead.ResumeLayout(false);
      this._panelLatest.ResumeLayout(false);
      this._flowLayoutPanelLatest.ResumeLayout(false);
      this._panelLatest1.ResumeLayout(false);
      this._panelLatest1.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatestTopIcon).EndInit();
      ((ISupportInitialize)this._pictureBoxLatest1).EndInit();
      this._panelLatest2.ResumeLayout(false);
      this._panelLatest2.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest2).EndInit();
      this._panelLatest3.ResumeLayout(false);
      this._panelLatest3.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest3).EndInit();
      this._panelLatest4.ResumeLayout(false);
      this._panelLatest4.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest4).EndInit();
      this._panelLatest5.ResumeLayout(false);
      this._panelLatest5.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest5).EndInit();
      this._panelLatest6.ResumeLayout(false);
      this._panelLatest6.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest6).EndInit();
      this._panelLatest7.ResumeLayout(false);
      this._panelLatest7.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest7).EndInit();
      this._panelLatest8.ResumeLayout(false);
      this._panelLatest8.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest8).EndInit();
      this._panelLatest9.ResumeLayout(false);
      this._panelLatest9.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest9).EndInit();
      this._panelLatest10.ResumeLayout(false);
      this._panelLatest10.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest10).EndInit();
      this._panelLatest11.ResumeLayout(false);
      this._panelLatest11.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest11).EndInit();
      this._panelLatest12.ResumeLayout(false);
      this._panelLatest12.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest12).EndInit();
      this._panelLatest13.ResumeLayout(false);
      this._panelLatest13.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest13).EndInit();
      this._panelLatest14.ResumeLayout(false);
      this._panelLatest14.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest14).EndInit();
      this._panelLatest15.ResumeLayout(false);
      this._panelLatest15.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest15).EndInit();
      this._panelLatest16.ResumeLayout(false);
      this._panelLatest16.PerformLayout();
      ((ISupportInitialize)this._pictureBoxLatest16).EndInit();
      this._groupBoxLatest.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
