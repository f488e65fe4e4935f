/*
 * Runs a drag-and-drop picture chain game in a WPF window: a folder of five jpg or png files is
 * loaded, the first picture stays fixed and the other four go into Stack02 to Stack05 at shuffled
 * lower slots. The mouse-down, move and up handlers share isDragging, dragginUIElement and
 * currentMousePoint to carry one drag from press to release. On release the drop is checked
 * against flg2 to flg4, so the upper slots can only fill in order. Placing the fourth shows the
 * circle mark, its animation and the text and sets flg5; after that a click or the return button
 * calls random_set for a new shuffle. sound_play gives feedback from a wav beside the program or,
 * failing that, from an embedded resource.
 */
using System;
using System.Collections.Generic;
using System.Media;

using System.IO;

using System.Reflection;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

using Microsoft.WindowsAPICodePack.Dialogs;
using しりとり学習システム.Properties; // これ追加

namespace しりとり学習システム
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //サウンドフラグ作る
        private int sound_flg = 1;

        //配列座標
        private int Stack02left;
        /// <summary>
        /// Lower-row left positions given to Stack02 to Stack05 by random_set; the mouse-up handler
        /// sends a wrongly dropped stack back to its saved value.
        /// </summary>
        private int Stack03left;
        private int Stack04left;
        private int Stack05left;

        /// <summary>
        /// Storyboard looked up from the window resources in the constructor and started by maru
        /// when the chain is complete.
        /// </summary>
        private Storyboard maruAnime = null;
        /// <summary>
        /// Starts as the full path of the running assembly; the constructor cuts it down to the
        /// folder, which is then used as the dialog start folder and as the base for the sound file
        /// paths.
        /// </summary>
        private string appPathroot = System.Reflection.Assembly.GetExecutingAssembly().Location;
        private string dll_path;

        // ドラッグ中かどうかを表すフラグ
        private bool isDragging = false;
        
        // マウスの現在地
        private Point currentMousePoint;
        
        // ひとつ前に選択したUIElement
        private UIElement previousUIElement;
        
        // ドラッグ中のUIElement
        private UIElement dragginUIElement;

        //命名規則違反かもしれない~

        private int flg2 = 0;
        /// <summary>
        /// flg2 to flg4 become 1 once Stack02 to Stack04 are placed, and each one is the condition
        /// for the next slot to accept its stack; flg5 marks the finished chain. random_set sets
        /// all four back to 0.
        /// </summary>
        private int flg3 = 0;
        private int flg4 = 0;
        private int flg5 = 0;

        public MainWindow()
        {
            InitializeComponent();

            // Removing everything from the last backslash on drops the file name and leaves the
            // folder; a path with no backslash, or one only at index 0, is kept as it is.
            int i = appPathroot.LastIndexOf("\\");
            if (i > 0)
            {
                appPathroot = appPathroot.Remove(i);
            }

            maruAnime = (Storyboard)Resources["maruAnime"];
            // The return button stays disabled until the last stack is placed.
            return1.IsEnabled = false;
        }
       //ここからドラッグするために必要なメソッド
        private void canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // While flg5 is 0, a press starts a drag. Once the chain is complete, any press calls
            // random_set and starts a new round with the same pictures.
            if (flg5 == 0)
            {
                // キャンバス自身を選択した場合（＝UIElementではない場合）
                if (LayoutRoot.Equals(e.Source))
                    return;
                // ドラッグ処理開始
                isDragging = true;
                // ドラッグ中のUIElement
                dragginUIElement = e.Source as UIElement;
                // ひとつ前に選択したUIElementを指定
                previousUIElement = dragginUIElement;
                // マウスが最初にあった場所の座標
                currentMousePoint = e.GetPosition(null);
                // カーソルを変更
                this.Cursor = Cursors.Hand;
                //次のイベントには渡さない
                e.Handled = true;
            }
            else
            {
                //ここで配置をリセットすること!
                random_set();
            }
        }


        /// <summary>
        /// Moves the dragged element by the change in mouse position since the previous event, then
        /// saves the new point, so each call adds only the step since the last one. Positions are
        /// taken relative to the window, the same as on mouse-down.
        /// </summary>
        private void canvas_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // ドラッグ中以外は処理を抜ける
            if (!isDragging)
                return;

            // マウスが移動した距離
            Point point = e.GetPosition(null);
            double moveX = point.X - currentMousePoint.X;
            double moveY = point.Y - currentMousePoint.Y;

            // A press on one of the pictures IMG02 to IMG05 moves its matching Stack; any other
            // source element is moved itself.
            UIElement movingUIElement = dragginUIElement;
            if (dragginUIElement == IMG02){
                movingUIElement = Stack02;
            }
            if (dragginUIElement == IMG03) {
                movingUIElement = Stack03;
            }
            if (dragginUIElement == IMG04) {
                movingUIElement = Stack04;
            }
            if (dragginUIElement == IMG05) {
                movingUIElement = Stack05;
            }

            Canvas.SetLeft(movingUIElement, Canvas.GetLeft(movingUIElement) + moveX);
            Canvas.SetTop(movingUIElement, Canvas.GetTop(movingUIElement) + moveY);

            // 今回のマウスの座標をこれまでのマウスの座標に記録
            currentMousePoint = point;
        }

        
        /// <summary>
        /// Decides where a released stack ends up. Only a drop with left at or above 128 and top
        /// below 240 is judged; a drop anywhere else, or a release with no drag running, leaves
        /// everything where it is.
        /// </summary>
        private void canvas_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {


            // The same picture-to-Stack mapping as in the move handler, so the element judged here
            // is the one that was moved.
            UIElement movingUIElement = dragginUIElement;
            if (dragginUIElement == IMG02)
            {
                movingUIElement = Stack02;
            }
            if (dragginUIElement == IMG03)
            {
                movingUIElement = Stack03;
            }
            if (dragginUIElement == IMG04)
            {
                movingUIElement = Stack04;
            }
            if (dragginUIElement == IMG05)
            {
                movingUIElement = Stack05;
            }

            // Example: Stack03 dropped at left 500, top 200 while flg2 is still 0 fails its own
            // slot test and reaches the Stack03 branch below, so it plays sound 1 and goes back to
            // Stack03left at top 430.
            if (movingUIElement != null && Canvas.GetLeft(movingUIElement) >= 128 && Canvas.GetTop(movingUIElement) < 240)
            {
                


//一番目を過ぎた時
                Canvas.SetTop(movingUIElement, 125);

                // Each upper slot spans 256 pixels (128–384, 384–640, 640–896) except the last,
                // which runs to 1280. A stack that fits its slot and order is snapped to a fixed
                // left and disabled, so it cannot be dragged again.
                if (Canvas.GetLeft(movingUIElement) < 384 && movingUIElement == Stack02)
                {
                    sound_play(0);
                    Canvas.SetLeft(movingUIElement, 287);
                    flg2 = 1;
                    Stack02.IsEnabled = false;
                }
                else if (movingUIElement != null && Canvas.GetLeft(movingUIElement) >= 384 && Canvas.GetLeft(movingUIElement) < 640 && movingUIElement == Stack03 && flg2 == 1)
                {
                    sound_play(0);
                    Canvas.SetLeft(movingUIElement, 559);
                    flg3 = 1;
                    Stack03.IsEnabled = false;
                }
                else if (movingUIElement != null && Canvas.GetLeft(movingUIElement) >= 640 && Canvas.GetLeft(movingUIElement) < 896 && movingUIElement == Stack04 && flg3 == 1)
                {
                    sound_play(0);
                    Canvas.SetLeft(movingUIElement, 824);
                    flg4 = 1;
                    Stack04.IsEnabled = false;
                }
                else if (movingUIElement != null && Canvas.GetLeft(movingUIElement) >= 896 && Canvas.GetLeft(movingUIElement) < 1280 && movingUIElement == Stack05 && flg4 == 1)
                {
                    sound_play(0);
                    Canvas.SetLeft(movingUIElement, 1102);
                    Stack05.IsEnabled = false;
                    return1.IsEnabled = true;
                    // The last placement ends the round: maru shows the mark, then flg5 makes the
                    // next canvas press start a new shuffle instead of a drag.
                    maru();
                    Text1.Visibility = Visibility.Visible;
                    flg5 = 1;

                }
                else if(movingUIElement == Stack02)
                {
                    // A wrong slot or wrong order puts the stack back in the lower row. This also
                    // resets the top of 125 that was set before the slot tests.
                    sound_play(1);
                    Canvas.SetLeft(movingUIElement, Stack02left);
                    Canvas.SetTop(movingUIElement, 430);
                }
                else if (movingUIElement == Stack03)
                {
                    sound_play(1);
                    Canvas.SetLeft(movingUIElement, Stack03left);
                    Canvas.SetTop(movingUIElement, 430);
                }
                else if (movingUIElement == Stack04)
                {
                    sound_play(1);
                    Canvas.SetLeft(movingUIElement, Stack04left);
                    Canvas.SetTop(movingUIElement, 430);
                }
                else if (movingUIElement == Stack05)
                {
                    sound_play(1);
                    Canvas.SetLeft(movingUIElement, Stack05left);
                    Canvas.SetTop(movingUIElement, 430);
                }
            }
  
            // ドラッグ終了。
            isDragging = false;
            // Clearing the dragged element means a later release with no press before it finds
            // nothing to move.
            dragginUIElement = null;
            this.Cursor = Cursors.Arrow;

            e.Handled = true;

        }

        //ここで仕分けする
        private void FileNewCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            //先にファイルを開く
            CommonOpenFileDialog cmndlg = new CommonOpenFileDialog();
            // Folder picker: the whole folder is read in readimage rather than single files.
            cmndlg.Title = "フォルダ選択";
            cmndlg.IsFolderPicker = true;
            cmndlg.InitialDirectory = appPathroot;
            cmndlg.AddToMostRecentlyUsedList = false;
            cmndlg.AllowNonFileSystemItems = false;
            cmndlg.EnsureFileExists = true;
            cmndlg.EnsurePathExists = true;
            cmndlg.EnsureReadOnly = false;
            cmndlg.EnsureValidNames = true;
            cmndlg.Multiselect = false;
            cmndlg.ShowPlacesList = true;
            string fpass = "";


            //showDialogはダイアログ
            if (cmndlg.ShowDialog() == CommonFileDialogResult.Ok)
            {
                fpass = cmndlg.FileName;
            }

            // A cancelled dialog leaves fpass as it was set above, so the board is not touched.
            if (fpass == "")
            {
                return;
            }

            readimage(fpass);

        }

    
        private void FileCommandsCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command bound to this handler is always available.
            e.CanExecute = true;
        }

        /// <summary>
        /// Loads the pictures and labels for one round. random_set runs first, so the board is
        /// reshuffled and cleared even when loading then fails. Files are taken in the order
        /// Directory.GetFiles returns them, subfolders included, and only the first five images
        /// found are used.
        /// </summary>
        public void readimage(string fpass) {
            random_set();

            string[] allfile = null;
            System.Windows.Media.Imaging.BitmapImage[] bmp = new System.Windows.Media.Imaging.BitmapImage[5];
            string[] imagefile = new string[5];
            string[] tangofilename = new string[5];

            try
            {
                // Search failures from a bad, unreadable or missing folder are reported, and the
                // method returns before any picture is changed.
                allfile = Directory.GetFiles(fpass, "*.*", System.IO.SearchOption.AllDirectories);
            }
            catch (System.Exception ex) when (ex is System.ArgumentException || ex is System.UnauthorizedAccessException || ex is System.IO.IOException)
            {
                System.Windows.MessageBox.Show("予期せぬエラーが発生しました", "画像読み込み失敗");
                return;
            }
         

            try
            {
                int a = 0;
                int i = 0;

                //フォルダ内画像ファイルが5枚以下
                for (i = 0; i < allfile.Length; i++)
                {
                    // The extension test is case-sensitive, so a file ending in .JPG or .PNG is
                    // not counted.
                    if (allfile[i].EndsWith(".jpg") || allfile[i].EndsWith(".png"))
                    {
                        // imagefile holds exactly 5 entries. A sixth image throws
                        // IndexOutOfRangeException, which the catch below reports as too many
                        // images.
                        imagefile[a++] = allfile[i];
                    }
                }

                //imagefileが空白ならはじめで
                if (imagefile[0] == null)
                {
                    System.Windows.MessageBox.Show("画像ファイルが見つかりませんでした", "エラー");
                    return;
                }
            }

            //フォルダ内画像ファイルが6枚以上
            catch (System.IndexOutOfRangeException)
            {
                System.Windows.MessageBox.Show("選択したフォルダに6枚以上画像ファイルがあります");
                return;
            }



            //名前とか取得
            //なるほど同じような枚数だけ画像・ファイル名を取得してくるわけですね

            for (int i5 = 0; i5 < 5; i5++)
            {

                try
                {
                    bmp[i5] = new System.Windows.Media.Imaging.BitmapImage();
                    bmp[i5].BeginInit();
                    
                    // With one to four images the first empty entry is found here and the method
                    // stops, so the pictures on screen change only when all five load.
                    if (imagefile[i5]==null)
                    {
                        //ここで5枚以上確認できてないのもエラー。

                        System.Windows.MessageBox.Show("フォルダ内画像ファイルが5枚未満です", "エラー");
                        return;
                    }

                    bmp[i5].UriSource = new Uri(imagefile[i5]);
                    bmp[i5].EndInit();

                    //取ってきて中身に名前取るだけ
                    tangofilename[i5] = System.IO.Path.GetFileNameWithoutExtension(imagefile[i5]);
                    // The first two characters of the file name are dropped for the label:
                    // 01abc.png gives abc. A name shorter than two characters throws
                    // ArgumentOutOfRangeException, which is an ArgumentException and is reported
                    // by the catch below.
                    tangofilename[i5] = tangofilename[i5].Substring(2);
                }
                // EndInit throws NotSupportedException or FileFormatException for a file that is
                // not a picture, and UnauthorizedAccessException or IOException for one that can't be read.
                catch (System.Exception ex) when (ex is System.ArgumentException || ex is System.NotSupportedException || ex is System.IO.FileFormatException || ex is System.UnauthorizedAccessException || ex is System.IO.IOException)
                {
                    //何かバグやっていたらここでエラー
                    System.Windows.MessageBox.Show("予期せぬエラーが発生しました", "エラー");
                    return;
                }
            }


            // IMG01 is the fixed first picture; IMG02 to IMG05 sit in the draggable stacks, so the
            // folder's second to fifth images are the ones the player places.
            IMG01.Source = bmp[0];
            IMG02.Source = bmp[1];
            IMG03.Source = bmp[2];
            IMG04.Source = bmp[3];
            IMG05.Source = bmp[4];

            Label01.Content = tangofilename[0];
            Label02.Content = tangofilename[1];
            Label03.Content = tangofilename[2];
            Label04.Content = tangofilename[3];
            Label05.Content = tangofilename[4];



        }


        //ここはじめの配置を設定している
        public void random_set()
        {
            //xaml弄り回さず色々弄るためのとこ
            int[] haici = { 114, 421, 735, 1050 };
            // Every stack goes back to the lower row, with top 430.
            Canvas.SetTop(this.Stack02, 430);
            Canvas.SetTop(this.Stack03, 430);
            Canvas.SetTop(this.Stack04, 430);
            Canvas.SetTop(this.Stack05, 430);


            Stack02.IsEnabled = true;
            Stack03.IsEnabled = true;
            Stack04.IsEnabled = true;
            Stack05.IsEnabled = true;
            return1.IsEnabled = false;


            flg2 = 0;
            flg3 = 0;
            flg4 = 0;
            flg5 = 0;

            Text1.Visibility = Visibility.Hidden;

            
            //回答Oを一度クリアする処理を入れます。
            //置き換えるかどうかOをいったん置き換えてから判断します。
            BitmapImage maruOO = new BitmapImage();
            maruOO.BeginInit();
            // The circle mark is cleared by loading another image into IMG_maru; maru loads the
            // circle into the same control.
            maruOO.UriSource = new Uri("透明なんだからね.png", UriKind.Relative);
            maruOO.EndInit();
            IMG_maru.Source = maruOO;


            //これランダムで4つ出す

            int[] array = { 0, 1, 2, 3 };
            Random rnd = new Random();
            int n = array.Length;

            // Fisher–Yates shuffle of the four slot indexes, so each stack gets a different lower
            // slot. Example: a result of {2, 0, 3, 1} puts Stack02 at 735, Stack03 at 114, Stack04
            // at 1050 and Stack05 at 421.
            while (n > 1)
            {
                n--;
                int k = rnd.Next(n + 1);
                int temp = array[k];
                array[k] = array[n];
                array[n] = temp;
            }

            //ここに位置保存処理入れます
            Stack02left = haici[array[0]];
            Stack03left = haici[array[1]];
            Stack04left = haici[array[2]];
            Stack05left = haici[array[3]];

            Canvas.SetLeft(this.Stack02, haici[array[0]]);
            Canvas.SetLeft(this.Stack03, haici[array[1]]);
            Canvas.SetLeft(this.Stack04, haici[array[2]]);
            Canvas.SetLeft(this.Stack05, haici[array[3]]);

        }


        private void on_click(object sender, RoutedEventArgs e)
        {
            // sound_play plays only while sound_flg is 1; off_click sets it to 0.
            sound_flg = 1;

        } 

        private void off_click(object sender, RoutedEventArgs e)
        {
            sound_flg = 0;

        }

        //明示的にC言語っぽくトゥギャザーしてるのだ
        private void maru() 
        {
            // Shows the circle mark, starts its storyboard with this window as the target, and
            // plays sound 2.
            BitmapImage maruOO = new BitmapImage();
            maruOO.BeginInit();
            maruOO.UriSource = new Uri("mark_maru.png", UriKind.Relative); // ""には、元画像か画像格納ファイル名、meメモしたところ
            maruOO.EndInit();
            IMG_maru.Source = maruOO;
            maruAnime.Begin(this);
            sound_play(2);
        }
        //実際にだいたいやってほしいところ

        //Click="return_game"
        private void return_game(object sender, RoutedEventArgs e)
        {
            // return1 is enabled only when the chain is complete, and flg4 is 1 only once the
            // first three stacks have been placed.
            if (flg4 == 1)
            {
               random_set();
            }
        }
       
        //Click="exit_game"
        private void exit_game(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void mozi_on_click(object sender, RoutedEventArgs e)
        {
            // Hidden keeps each label's layout space, so showing or hiding them does not shift the
            // other elements.
            Label01.Visibility = Visibility.Visible;
            Label02.Visibility = Visibility.Visible;
            Label03.Visibility = Visibility.Visible;
            Label04.Visibility = Visibility.Visible;
            Label05.Visibility = Visibility.Visible;
        }

        private void mozi_off_click(object sender, RoutedEventArgs e)
        {
            Label01.Visibility = Visibility.Hidden;
            Label02.Visibility = Visibility.Hidden;
            Label03.Visibility = Visibility.Hidden;
            Label04.Visibility = Visibility.Hidden;
            Label05.Visibility = Visibility.Hidden;
        }
       
        //呼び出して使う方法もある
        public void sound_play(int sn)
        {
            // sn selects the sound as the callers use it: 0 for a correct placement, 1 for a wrong
            // one, 2 for the completed chain.
            if (sound_flg == 1)
            {
                System.Media.SoundPlayer snd;
                string[] soundfile = new string[] {"\\サウンド\\あたり.wav", 
                                             "\\サウンド\\はずれ.wav",
                                             "\\サウンド\\全問正解.wav"};

                //オーバー、アンダーフロー、あと最大値
                if (sn >= 3 || sn < 0 )
                {
                    return ;
                }

                // The wav files are looked up in a サウンド folder inside the folder the constructor
                // took from the assembly path.
                string path = appPathroot + soundfile[sn];

                //先にファイルを探す
                if (System.IO.File.Exists(path))
                {
                     snd = new SoundPlayer(path);
                    try
                    {
                        snd.Play();
                    }
                    catch (System.IO.FileNotFoundException) 
                    {
                    }
                }

                else
                {

                    // With no file on disk, the sound is played from the stream embedded in the
                    // assembly under the same name.
                    switch (sn)
                    {

                        case 0:
                            //Resourcesが直下にあるから一応フルさを設定
                            snd = new SoundPlayer(Properties.Resources.あたり);
                            break;

                        case 1:
                            snd = new SoundPlayer(Properties.Resources.はずれ);
                            break;
                        case 2:
                            snd = new SoundPlayer(Properties.Resources.全問正解);
                            break;
                        default:
                            //↑ポイントはフルさを指定すること
                            //忘れたら動かない
                            return;
                    }
                    snd.Play();
                }
            }
        }


//とりま完成！
    }
}
