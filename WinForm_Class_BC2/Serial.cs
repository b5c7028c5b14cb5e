/*
 * Wraps a serial port so that text or raw bytes can be sent and received in the background.
 * Open_Proc configures and opens the port, sets the status to Open and starts a receive thread
 * that runs for as long as that status stays Open. The thread either splits incoming bytes on the
 * last character of the newline string and raises ReceiveMessage with the decoded text, or stores
 * every byte in the ring buffer Rcv_Msg, which Read_Byte drains through read_p and write_p. Any
 * send or receive failure raises Aborted if the port still counted as open, and then calls
 * Close_Proc.
 */
using System;
using System.IO;                                            	// Stream
using System.IO.Ports;                                      	// SerialPort
using System.Text;                                          	// Encoding
using System.Threading;                                     	// thread

namespace Serial_Port
{
    public class Serial
    {
        // Katagory : シリアルポートコントロールクラス
        private const int COM_Check_Interval = 3000;        //    COM ポートの接続チェックの間隔(ms)
        /// <summary>
        /// Shared by the receive line buffer, the ring buffer Rcv_Msg and the receive thread's read
        /// chunk, which is one byte shorter.
        /// </summary>
        private const int buf_size = 4096;                  // 受信データのバッファサイズ
        public delegate void ReceiveDelegate(object sender, string message);
        public delegate void AbortDelegate(object sender, string portname);

        public enum PARITY { None, Even, Odd };             // パリティー         
        public enum STATUS { Open, Close };                 // ステータス
        public enum CHAR_SET { ASCII, UTF_8, Default };     // 文字コード

        private Thread SR_Thread;                           // 受信用スレッド
        private string portname;
        private bool rcv_byte_flag;                         // シリアル受信データのモード (フラグ)
                                                            //   true  → 単位：「バイト単位」
                                                            //   false → 単位：「改行単位」       
        private int id;                                     // 本クラスの識別用のＩＤ
        private bool reverse;                               // 反転フラグ
        private STATUS status;
        private CHAR_SET char_set = CHAR_SET.Default;
        private int read_p;                                 // バッファ読み込み位置
        private int write_p;                                // バッファ書き込み位置
        private SafeSerialPort serialPort;
        /// <summary>
        /// The full string is appended to every Send, while newline holds only its last character,
        /// which is the one the receive thread splits on.
        /// </summary>
        private string new_Line = "\n";                     // 改行コード
        private char newline = '\n';
        private ReceiveDelegate ReceiveEvent;
        private AbortDelegate CommAbort;

        public byte[] Rcv_Msg = new byte[buf_size];         // シリアル受信データバッファ

        /// <summary>
        /// シリアルポートクラスのコンストラクタ
        /// </summary>
        public Serial()
        {
            serialPort = new SafeSerialPort();
            status = STATUS.Close;
            reverse = false;                                // 初期状態は反転チェック無し
            rcv_byte_flag = false;                          // 初期状態は改行ごとの処理
        }
        /// <summary>
        /// 文字列（改行単位）受信発生イベント
        /// </summary>
        public event ReceiveDelegate ReceiveMessage
        {
            // Synchronized locks on this instance, so handlers can be added or removed from any
            // thread without losing a concurrent change.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ReceiveEvent += value;     // イベントをデリゲートに追加
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ReceiveEvent -= value;     // イベントをデリゲートから削除
            }
        }
        /// <summary>
        /// Called from the receive thread, so handlers run on that thread and not on the thread
        /// that opened the port.
        /// </summary>
        private void Receive_Message(string message)
        {
            if (ReceiveEvent != null)
            {
                ReceiveEvent(this, message); // イベントを親に渡す
            }
        }
        /// <summary>
        /// COM通信が切れたことを伝える
        /// </summary>
        public event AbortDelegate Aborted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                CommAbort += value;     // イベントをデリゲートに追加
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                CommAbort -= value;     // イベントをデリゲートから削除
            }
        }
        private void Abort_Message(string portname)
        {
            if (CommAbort != null)
            {
                CommAbort(this, portname); // イベントを親に渡す
            }
        }
        /// <summary>
        /// 識別用の固有ＩＤプロパティ(R/W)
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// データ反転フラグ
        /// </summary>
        public bool Reverse
        {
            set { reverse = value; }
        }
        /// <summary>
        /// データバッファのポインタクリア
        /// </summary>
        public void Buf_Clear()
        {
            read_p = write_p = 0;
        }
        /// <summary>
        /// シリアルポート送信メソッド
        /// </summary>
        /// <param name="msg">送信文字列</param>
        /// <returns>true : 0p送信成功   false : 送信失敗</returns>
        public bool Send(string msg)
        {
            byte[] data;
            // The terminator goes on before encoding, so it is encoded with the same character set
            // as the text.
            msg += new_Line;                     // 文字列の最後に改行コード（"\n"）を付加する

            switch (char_set)
            {
                case CHAR_SET.ASCII:
                    data = System.Text.Encoding.ASCII.GetBytes(msg);
                    break;
                case CHAR_SET.UTF_8:
                    data = System.Text.Encoding.UTF8.GetBytes(msg);
                    break;
                default:
                    data = System.Text.Encoding.Default.GetBytes(msg);
                    break;
            }

            // A port that is not open makes this return false without writing.
            return Send(data, 0, (data.Length));     // デフォルトエンコーティング送信
        }
        /// <summary>
        /// シリアルポート送信メソッド
        /// </summary>
        /// <param name="data">送信データ配列</param>
        /// <param name="pnt">送信開始位置[バイト]</param>
        /// <param name="len">送信データ長[バイト]</param>
        /// <returns>true : 送信成功   false : 送信失敗</returns>
        public bool Send(byte[] data, int pnt, int len)
        {
            try
            {
                if (status == STATUS.Open)
                {
                    serialPort.Write(data, pnt, len);      // シリアル送信メソッド
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                // Aborted is raised only while both this class and the port still count as open,
                // so a write that fails after a close does not report a second disconnect.
                if (status == STATUS.Open && serialPort.IsOpen == true)
                    Abort_Message(portname);     // 親に COM 切断を通知して

                Close_Proc();                               // COM ポートを閉じる
                return false;
            }
        }
        /// <summary>
        /// ステータスプロパティ（R/O）
        /// </summary>
        public STATUS Status
        {
            get { return status; }
        }
        /// <summary>
        /// 改行コード文字列プロパティ（R/W）
        /// </summary>
        public string New_Line
        {
            get { return (new_Line); }
            // Only the last character is kept for receiving, so with "\r\n" lines split on '\n'
            // and a trailing '\r' stays in each message. An empty string makes value.Length - 1
            // equal -1 and throws. The port's own NewLine is copied from this value only in
            // Open_Proc.
            set { new_Line = value; newline = value[value.Length - 1]; }   // 受信は改行コードの最後の文字で区切る
        }
        /// <summary>
        /// 文字コードプロパティ（R/W）
        /// </summary>
        public CHAR_SET Char_Set
        {
            get { return (char_set); }
            set { char_set = value; }
        }
        /// <summary>
        /// 受信バイト/改行単位フラグプロパティ（R/W）
        /// </summary>
        public bool Rcv_Byte
        {
            get { return rcv_byte_flag; }
            set { rcv_byte_flag = value; }
        }
        /// <summary>
        /// RTS プロパティ（R/W）
        /// </summary>
        public bool RTS
        {
            set { serialPort.RtsEnable = value; }
        }
        /// <summary>
        /// DTR プロパティ（R/W）
        /// </summary>
        public bool DTR
        {
            set { serialPort.DtrEnable = value; }
        }
        /// <summary>
        /// CTS プロパティ（R/O）
        /// </summary>
        public bool CTS
        {
            get { return serialPort.CtsHolding; }
        }
        /// <summary>
        /// DSR プロパティ（R/O）
        /// </summary>
        public bool DSR
        {
            get { return serialPort.DsrHolding; }
        }
        /// <summary>
        /// シリアルポートの設定
        /// </summary>
        /// <param name="port_name">ポート名（COM1,COM2...）</param>
        /// <param name="baudrate">ボーレート（9600,57600,115200...）</param>
        /// <param name="parity">パリティー</param>
        /// <returns></returns>
        public bool Open_Proc(string port_name, int baudrate, PARITY parity)
        {
            bool com_open;

            try
            {
                portname = port_name;
                serialPort.PortName = port_name;
                serialPort.BaudRate = baudrate;

                switch (parity)
                {
                    case PARITY.Even:
                        serialPort.Parity = Parity.Even;
                        break;
                    case PARITY.Odd:
                        serialPort.Parity = Parity.Odd;
                        break;
                    default:
                        serialPort.Parity = Parity.None;
                        break;
                }

                // Read at open time, so a later change to New_Line does not reach the port until
                // it is opened again.
                serialPort.NewLine = new_Line;
                serialPort.StopBits = StopBits.One;
                serialPort.Open();
                // Bytes already waiting in the driver are dropped so the first message contains
                // only data that arrived after opening.
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                // Set before the thread starts because Serial_Receive loops only while the status
                // is Open and would exit at once otherwise.
                status = STATUS.Open;
                read_p = 0;
                write_p = 0;
                SR_Thread = new Thread(new ThreadStart(Serial_Receive));  // 受信用スレッドの作成
                SR_Thread.Start();                                        // 受信用スレッド開始                                                                           
                com_open = true;
            }
            catch
            {
                // Any failure, such as a missing port or a bad baud rate, ends up here and is
                // reported only as false.
                com_open = false;
            }

            return com_open;
        }
        /// <summary>
        /// COM ポートを閉じる
        /// </summary>
        public void Close_Proc()
        {
            if (status == STATUS.Open)
            {
                // Cleared before closing, so when the blocked Read in the receive thread fails
                // because of this close, its catch sees Close and raises no Aborted.
                status = STATUS.Close;
                try
                {
                    serialPort.Close();
                }
                catch { };
            }

            Thread sr_thread = SR_Thread;                   // 受信用スレッドが SR_Thread を null にしても止められるように
            if (sr_thread != null)
            {
                sr_thread.Abort();      // 受信用スレッドの強制終了
                SR_Thread = null;
            }
        }
        /// <summary>
        /// データ受信バッファよりデータを取得するメソッド
        /// </summary>
        /// <param name="data">データ配列へのポインタ</param>
        /// <param name="buf_size">データバッファサイズ</param>
        /// <returns>取得データ数[byte]</returns>
        public int Read_Byte(ref byte[] data, int buf_size)
        {
            // Copies up to buf_size - 1 bytes and always writes a terminating 0 after them, so
            // data must hold at least buf_size bytes and at least one. For example, with buf_size
            // 5 and 10 unread bytes, 4 are copied, data[4] is 0 and 4 is returned. The remaining 6
            // stay for the next call.
            int num = 0;
            int wrt_pnt;

            // write_p is read once because the receive thread keeps moving it, and this fixes the
            // end point for the current call.
            wrt_pnt = write_p;
            while (read_p != wrt_pnt && num < buf_size - 1)     // 終端の 0 の分を残す
            {
                data[num++] = Rcv_Msg[read_p];
                // Wraps at 4096 like write_p. If more than 4095 bytes arrive without being read,
                // write_p catches up with read_p and the unread data appears empty.
                read_p = (read_p + 1) % Rcv_Msg.Length;
            }
            data[num] = 0;
            return num;
        }
        /// <summary>
        /// シリアルポートからバイトデータを受信するスレッド
        /// </summary>
        private void Serial_Receive()
        {
            int n, r_num;
            // One byte shorter than Rcv_Msg, so a single read never fills the whole ring.
            byte[] data = new byte[buf_size - 1];
            byte c;
            string message;

            while (status == STATUS.Open)
            {
                try
                {
                    // Blocks until at least one byte arrives. It also fails when Close_Proc closes
                    // the port from another thread, which is how the loop ends.
                    r_num = serialPort.Read(data, 0, data.Length);      // 受信用データバッファにバイトデータ取得
                    if (r_num == 0)
                        throw new IOException();    // Mono: a lost port reads 0 bytes instead of failing
                    // Checked on every chunk, so switching Rcv_Byte while the port is open takes
                    // effect from the next read.
                    if (!rcv_byte_flag)             // 改行ごとの処理
                    {
                        for (n = 0; n < r_num; n++)
                        {
                            c = data[n];

                            // The byte is compared with the character's numeric value, so only a
                            // terminator below 256 can ever match.
                            if (c == newline)
                            {
                                Rcv_Msg[write_p] = 0;
                                // A line "AB\n" leaves 'A' and 'B' at positions 0 and 1 and a 0 at
                                // 2. The whole 4096-byte array then decodes to "AB" followed by
                                // NULs, and removing them gives "AB". An empty line yields "" and
                                // no event is raised.
                                message = (char_set == CHAR_SET.ASCII ? Encoding.ASCII : char_set == CHAR_SET.UTF_8 ? Encoding.UTF8 : Encoding.Default).GetString(Rcv_Msg).Replace("\0", "");
                                if (message != "")
                                    Receive_Message(message);       // 親に受信文字列を通知
                                write_p = 0;
                                // A fresh zeroed array ensures that bytes from a longer earlier
                                // line are not decoded into this one.
                                Rcv_Msg = new byte[buf_size];
                            }
                            else
                            {
                                Rcv_Msg[write_p] = c;
                                // Within one line the index also wraps at 4096, so a line longer
                                // than that overwrites its own start.
                                write_p = (write_p + 1) % Rcv_Msg.Length;
                            }
                        }
                    }
                    else        // 受信バイトタデータ全取り込み
                    {
                        for (n = 0; n < r_num; n++)
                        {
                            c = data[n];
                            Rcv_Msg[write_p] = c;
                            write_p = (write_p + 1) % Rcv_Msg.Length;
                        }
                    }
                }
                catch
                {
                    // Status is still Open only when the port failed by itself, for example when
                    // the device was removed. After a Close_Proc call, no Aborted event is raised.
                    if (status == STATUS.Open)
                        Abort_Message(portname);

                    Close_Proc();
                }
            }
            SR_Thread = null;
        }

        /// <summary>
        /// Keeps the stream that was opened so that disposing can close it even after the port no
        /// longer reports itself as open.
        /// </summary>
        private class SafeSerialPort : SerialPort
        {
            private bool userOpen = false;
            private Stream SafeBaseStream;

            public new void Open()
            {
                base.Open();
                userOpen = true;
                SafeBaseStream = BaseStream;
            }
            protected override void Dispose(bool disposing)
            {
                // Applies only after a successful Open through this class when IsOpen already
                // reads false. The captured stream is then closed directly, and
                // UnauthorizedAccessException is ignored.
                if ((userOpen == true) && (IsOpen == false))
                {
                    try
                    {
                        userOpen = false;
                        if (disposing == true)
                        {
                            SafeBaseStream.Close();
                        }
                    }
                    catch (System.UnauthorizedAccessException) { }
                }
                // The base dispose runs in every case after the captured stream has been handled.
                base.Dispose(disposing);
            }
        }
    }
}
