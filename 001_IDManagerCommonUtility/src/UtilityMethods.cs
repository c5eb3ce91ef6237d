/*
 * Gathers general helpers for a Windows Forms client: disposing arbitrary objects and running
 * delegates on a control's UI thread or on new threads. Others choose a start folder for file
 * dialogs, measure the combined bounds of all screens and parse address lists. The rest refocus a
 * control after failed validation and walk a control tree. AsyncExecute depends on Language having
 * loaded its cultures. The invoke helpers drop the call silently when the target control is gone.
 * The class keeps no fields, so the methods share no state.
 */
namespace IDManager.CommonUtility
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    public enum BitmapConvertOption
    {
        /// <summary>
        /// 8bitグレイスケール。
        /// </summary>
        GrayScale8Bit = 0,

        /// <summary>
        /// 24bitグレイスケール。
        /// </summary>
        GrayScale24Bit = 1,

        /// <summary>
        /// 24bitカラー。
        /// </summary>
        TrueColor24Bit = 2,

        /// <summary>
        /// 変換なし（そのままの複製）。
        /// </summary>
        None = 3
    }

    /// <summary>
    /// 便利メソッドの集合です。
    /// </summary>
    public static class UtilityMethods
    {
        /// <summary>
        /// アイテムを開放します。
        /// </summary>
        /// <param name="item">
        /// 開放するアイテム。
        /// </param>
        public static void DisposeItem(object item)
        {
            // as yields null for a null or non-disposable item, and a using block over null does
            // nothing, so any object may be passed.
            using (IDisposable sysItem = item as IDisposable)
            {
                if (sysItem != null)
                {
                    sysItem.Dispose();
                }
            }
        }

        /// <summary>
        /// コントロールのスレッドセーフなハンドルを登録します。
        /// </summary>
        /// <param name="control">
        /// 呼出す対象のコントロール。
        /// </param>
        /// <param name="action">
        /// 呼出すスレッドセーフアクション。
        /// </param>
        public static void ActionInvoke(Control control, Action action)
        {
            // A missing or already disposed control drops the action without running it.
            if (control == null || control.IsDisposed)
            {
                return;
            }
            // InvokeRequired is false on the UI thread, and also when the control's handle is not
            // yet created; in that case the action runs on the calling thread.
            if (control.InvokeRequired)
            {
                try
                {
                    // Invoke blocks until the UI thread has run the action, and an exception
                    // thrown by the action is rethrown here to the caller.
                    control.Invoke(action);
                }
                catch (ObjectDisposedException)
                {
                    // UIスレッドが先に終了したらここに入る。
                }
                catch (NullReferenceException)
                {
                    // UI スレッド側がスレッドセーフメソッドを待っている状態でフォームが閉じられた場合は NullReferenceException が発生することがあるので、その場合はスルーしてください。
                }
            }
            else
            {
                // Already on the owning thread, so the action runs directly and synchronously.
                action();
            }
        }

        /// <summary>
        /// スレッドセーフなハンドルを登録します。
        /// </summary>
        /// <param name="control">
        /// 呼出す対象のコントロール。
        /// </param>
        /// <param name="action">
        /// 呼出すスレッドセーフアクション。
        /// </param>
        public static void ActionBeginInvoke(Control control, Action action)
        {
            if (control == null || control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                try
                {
                    // BeginInvoke posts the action and returns at once, so the caller neither
                    // waits for it nor sees its exceptions.
                    control.BeginInvoke(action);
                }
                catch (ObjectDisposedException)
                {
                    // UIスレッドが先に終了したらここに入る。
                }
                catch (NullReferenceException)
                {
                    // UI スレッド側がスレッドセーフメソッドを待っている状態でフォームが閉じられた場合は NullReferenceException が発生することがあるので、その場合はスルーしてください。
                }
            }
            else
            {
                // On the owning thread the action runs immediately and synchronously, not deferred
                // like the posted case.
                action();
            }
        }

        /// <summary>
        /// 非同期処理を登録します。
        /// </summary>
        /// <param name="action">
        /// 登録する非同期処理。
        /// </param>
        public static void AsyncExecute(Action action)
        {
            var ts = new ThreadStart(
                () =>
                {
                    action.Invoke();
                });

            // A new Thread is a foreground thread by default, so the process does not exit until
            // the action finishes.
            var backWorker = new Thread(ts);
            // These setters throw on null, so Language.Load must have succeeded first. Copying
            // both cultures makes formatting and resource lookups on the worker match the UI
            // thread.
            backWorker.CurrentCulture = Language.CultureInfo;
            backWorker.CurrentUICulture = Language.UICultureInfo;
            backWorker.Start();
        }

        /// <summary>
        /// 処理をバックグラウンドスレッドから実行します。
        /// </summary>
        /// <param name="action">
        /// 実行する処理。
        /// </param>
        public static void BackGroundAction(Action action)
        {
            // Unlike AsyncExecute, no culture is copied and IsBackground stays false, so this is a
            // foreground thread starting with the runtime's default culture.
            var ts = new ThreadStart(action.Invoke);

            var thread = new Thread(ts);
            thread.Start();
        }

        /// <summary>
        /// ファイルダイアログで最初に表示するディレクトリ名を取得します。
        /// </summary>
        /// <param name="filePath">
        /// ファイルパス。
        /// </param>
        /// <returns>
        /// ディレクトリ名。
        /// </returns>
        public static string GetLastFileDialogDirectoryName(string filePath)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    // Personal is the user's Documents folder.
                    return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }

                // C:\work\a.csv gives C:\work. For a root such as C:\, GetDirectoryName returns
                // null, which Directory.Exists treats as missing, so Documents is returned.
                string dirName = System.IO.Path.GetDirectoryName(filePath);

                if (!System.IO.Directory.Exists(dirName))
                {
                    return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }

                return dirName;
            }
            catch (ArgumentException)
            {
            }
            catch (System.IO.PathTooLongException)
            {
            }

            // Reached only through the two caught exceptions, for instance a path with invalid
            // characters.
            return string.Empty;
        }

        /// <summary>
        /// 見渡す限りの全解析度を取得します。
        /// </summary>
        /// <returns>
        /// 見渡す限りの全解析度。
        /// </returns>
        public static Rectangle GetTotalBound()
        {
            int xMin = 0;
            int yMin = 0;
            int xMax = 0;
            int yMax = 0;
            // The accumulated bounds start at 0, so the result always contains the origin (0,0)
            // where the primary screen sits.
            int boundMinX = 0;
            int boundMinY = 0;
            int boundMaxX = 0;
            int boundMaxY = 0;

            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                xMin = screen.Bounds.X;
                yMin = screen.Bounds.Y;
                // Right and bottom edges are exclusive: a screen at X 0 with Width 1920 gives xMax
                // 1920.
                xMax = screen.Bounds.X + screen.Bounds.Width;
                yMax = screen.Bounds.Y + screen.Bounds.Height;

                if (xMin < boundMinX)
                {
                    boundMinX = xMin;
                }

                if (yMin < boundMinY)
                {
                    boundMinY = yMin;
                }

                if (boundMaxX < xMax)
                {
                    boundMaxX = xMax;
                }

                if (boundMaxY < yMax)
                {
                    boundMaxY = yMax;
                }
            }

            // Take a 1920x1080 primary at (0,0) and a 1280x1024 screen at (-1280,0). They give
            // minX -1280, maxX 1920 and maxY 1080, so Rectangle(-1280, 0, 3200, 1080).
            return new Rectangle(boundMinX, boundMinY, boundMaxX - boundMinX, boundMaxY - boundMinY);
        }

        /// <summary>
        /// ユニキャスト検索用のIPアドレスのリストを取得します。
        /// </summary>
        /// <param name="value">
        /// 検索するIPアドレスのリスト。
        /// </param>
        /// <returns>
        /// 検索されたIPアドレスの列挙結果。
        /// </returns>
        public static IEnumerable<IPAddress> GetUnicastSearchAddresses(params string[] value)
        {
            var results = new List<IPAddress>();
            // An explicit null array yields an empty result.
            if (value != null)
            {
                foreach (var item in value)
                {
                    try
                    {
                        // Parse accepts IPv4 and IPv6 text, including short IPv4 forms such as
                        // "1", which becomes 0.0.0.1.
                        var ip = IPAddress.Parse(item);
                        results.Add(ip);
                    }
                    catch (System.FormatException)
                    {
                        // IP アドレス文字列に変換できない場合は不正な入力とみなし検索対象の IP アドレスとして登録しない。
                    }
                    catch (System.ArgumentException)
                    {
                        // パラメータが null の場合は不正な入力とみなし検索対象の IP アドレスとして登録しない。
                    }
                }
            }

            return results.Distinct();
        }

        /// <summary>
        /// 入力値が不正な状態でフォーカスが外れた場合はフォーカスを取得しようとしたコントロールにフォーカスを当てずに
        /// 入力エラーを発生させた側のコントロールにフォーカスを当てるメソッドです。
        /// </summary>
        /// <param name="cancel">フォーカスを当てるか否かを判定するための値です。</param>
        /// <param name="formActiveCtrl">
        /// フォームでアクティブなコントロールです。<see
        /// cref="Form.ActiveControl"/>プロパティからアクティブなコントロールを渡します。
        /// </param>
        /// <param name="active">入力エラーでフォーカスを失ったコントロールです。</param>
        /// <param name="validating">入力エラーを発生させた側のコントロールです。</param>
        public static void FocusActiveControlToValidatingControl(bool cancel, Control formActiveCtrl, Control active, Control validating)
        {
            // Comparing the null-conditional Equals with true makes a null formActiveCtrl count as
            // no match. Focus returns to validating only when validation was cancelled and focus
            // had already moved to active.
            if (cancel && formActiveCtrl?.Equals(active) == true)
            {
                validating?.Focus();
            }
        }

        /// <summary>
        /// コントロールの全探索を行います。
        /// </summary>
        /// <param name="root">
        /// 探索対象のコントロールかコンテナ。
        /// </param>
        /// <returns>
        /// 探索されたコントロールの列挙結果。
        /// </returns>
        public static IEnumerable<Control> EnumurateAllControl(Control root)
        {
            // Pre-order depth-first: the root comes first, then each child's whole subtree in
            // Controls order. A Form holding a Panel with a TextBox, then a Button, gives Form,
            // Panel, TextBox, Button.
            yield return root;
            // The walk is lazy: nothing is visited until the caller iterates, and each nesting
            // level adds one nested iterator.
            foreach (var item in root.Controls.Cast<Control>().SelectMany(c => EnumurateAllControl(c)))
            {
                yield return item;
            }
        }
    }
}
