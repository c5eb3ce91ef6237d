/*
 * Keeps a form's position, size and state in a WindowFormSettings object and reapplies them.
 * OnLoad backs up the designer start position and size, creates settings from the current window
 * if none were assigned, then restores. After that, OnLocationChanged and OnSizeChanged write
 * moves and resizes back into the same object, but only while the form is marked initialized and
 * no restore is running. Hiding a non-modal form clears that mark, so with VisibleChangeRestore
 * set the next show restores again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IDManager.CommonUtility;

namespace IDManager.ZComponent
{
    public class WindowForm : Form
    {
        // ウィンドウの設定値を保持する
        private WindowFormSettings _settings;

        // 設定を更新中であるフラグ
        private bool _restoreSettings;

        // 初期化済みフラグ
        private bool _initialized;

        // 表示時に初期化する為のオプション
        [Browsable(false)]
        public bool VisibleChangeRestore { get; set; }

        // バックアップ設定
        private FormStartPosition backupStartPosition;
        private System.Drawing.Size backupSize;

        /// <summary>
        /// Assigning this before load makes OnLoad restore from it; the form then updates that same
        /// object in place, so the caller can read the latest values to persist them.
        /// </summary>
        [Browsable(false)]
        public WindowFormSettings WindowSettings
        {
            get { return _settings; }
            set { _settings = value; }
        }
        // OnLoad 時にウィンドウの先掲載の情報を読み込む。
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The size cap uses the same rectangle that RestoreWindowSettings checks saved values
            // against.
            this.MaximumSize = UtilityMethods.GetTotalBound().Size;

            // バックアップ
            backupStartPosition = StartPosition;
            backupSize = Size;

            if (_settings == null)
            {
                _settings = new WindowFormSettings(Location, Size, this.WindowState);
            }

            RestoreWindowSettings();
            // 初期化完了としてマーク。
            _initialized = true;
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // デザイン中または、モーダルダイアログの場合は何もしない
            if (!this.DesignMode && !this.Modal)
            {
                // ウィンドウ情報の再読み込み
                if (!_initialized && this.Visible && VisibleChangeRestore)
                {
                    RestoreWindowSettings();
                    _initialized = true;
                }

                // ウィンドウが非表示になると、初期化フラグを落とす
                if (!this.Visible)
                {
                    // Clearing the mark also stops moves and resizes made while hidden from being
                    // recorded.
                    _initialized = false;
                }
            }
        }
        // ウィンドウ情報を _settings から読み込む
        public void RestoreWindowSettings()
        {
            // The flag stays raised through the whole method, so the Size, Location and
            // WindowState assignments below do not feed back into _settings mid-restore. _settings
            // must be non-null here.
            _restoreSettings = true;

            // 有効かどうか
            Rectangle totalBounds = UtilityMethods.GetTotalBound();
            // A saved size counts only if it is non-empty and fits inside the total bounds.
            // Otherwise the current or backed-up size is kept and stored back.
            if (!_settings.WindowSize.IsEmpty && _settings.WindowSize.Width <= totalBounds.Width && _settings.WindowSize.Height <= totalBounds.Height)
            {
                this.Size = _settings.WindowSize;
            }
            else
            {
                if (VisibleChangeRestore)
                {
                    this.Size = backupSize;
                }
                _settings.WindowSize = this.Size;
            }

            // The location is accepted when the window's horizontal span overlaps the bounds and
            // the caption's bottom edge lies inside them vertically. With bounds 0,0–1920x1080 and
            // a 23-pixel caption, (1900, 1070) gives windowBottom 1093, which is not below 1080,
            // so it is rejected. A saved (0,0) is Empty and also falls to the else branch.
            int windowBottom = _settings.WindowLocation.Y + SystemInformation.CaptionHeight;
            if (!_settings.WindowLocation.IsEmpty &&
                totalBounds.X < (_settings.WindowLocation.X + this.Width) && totalBounds.Y < windowBottom &&
                _settings.WindowLocation.X < totalBounds.Right && windowBottom < totalBounds.Bottom)
            {
                this.StartPosition = FormStartPosition.Manual;
                Location = _settings.WindowLocation;
            }
            else
            {
                if (VisibleChangeRestore)
                {
                    // An earlier restore may have switched StartPosition to Manual, so the
                    // centering the designer asked for is redone here.
                    if (backupStartPosition == FormStartPosition.CenterParent)
                    {
                        CenterToParent();
                    }
                    else if (backupStartPosition == FormStartPosition.CenterScreen)
                    {
                        CenterToScreen();
                    }
                }
                _settings.WindowLocation = Location;
            }

            // 最小化、最大化が無効なウィンドウの場合は 
            // サイズ変更によって同じ状態になるため
            if ((!this.MinimizeBox && _settings.WindowState == FormWindowState.Minimized) ||
                (!this.MaximizeBox && _settings.WindowState == FormWindowState.Maximized))
            {
                _settings.WindowState = FormWindowState.Normal;
            }

            this.WindowState = _settings.WindowState;
            _restoreSettings = false;
        }
        // ウィンドウの移動時に、設定を更新
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (_initialized && !_restoreSettings && _settings != null)
            {
                switch (WindowState)
                {
                    case FormWindowState.Maximized:
                        // While maximized, RestoreBounds holds the normal-state bounds, and those
                        // are the values worth keeping.
                        _settings.WindowLocation = this.RestoreBounds.Location;
                        break;
                    case FormWindowState.Normal:
                        _settings.WindowLocation = this.Location;
                        break;
                    case FormWindowState.Minimized:
                        break;
                }
            }
        }

        // ウィンドウのサイズ変更時に、設定を更新
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_initialized && !_restoreSettings && _settings != null)
            {
                switch (WindowState)
                {
                    case FormWindowState.Maximized:
                        _settings.WindowState = WindowState;
                        _settings.WindowSize = this.RestoreBounds.Size;
                        break;
                    case FormWindowState.Normal:
                        _settings.WindowState = WindowState;
                        _settings.WindowSize = this.Size;
                        break;
                    // Minimized sizes are not recorded, so the saved state and size stay those
                    // from before minimizing.
                    case FormWindowState.Minimized:
                        break;
                }
            }
        }
    }

    // ウィンドウが設定保持に必要なデータ
    public class WindowFormSettings
    {
        // ウィンドウ座標
        public System.Drawing.Point WindowLocation { get; set; }

        // ウィンドウサイズ
        public System.Drawing.Size WindowSize { get; set; }

        // ウィンドウの状態
        public FormWindowState WindowState { get; set; }

        /// <summary>
        /// RestoreWindowSettings treats an empty location and size as unset, so a default instance
        /// leaves the form its own size and placement.
        /// </summary>
        public WindowFormSettings() : this(System.Drawing.Point.Empty, System.Drawing.Size.Empty, FormWindowState.Normal)
        {
        }

        public WindowFormSettings(
                System.Drawing.Point location,
                System.Drawing.Size size,
                FormWindowState state)
        {
            this.WindowLocation = location;
            this.WindowSize = size;
            this.WindowState = state;
        }
    }
}
