/*
 * Turns command-line switches into flags read through properties and keeps the raw arguments for
 * indexed access. The switches are /L, /B with an optional title after a colon, /F with a settings
 * file path after a colon, /S and /SHUTDOWN; any other argument is ignored.
 */
using System;

namespace TelteLix.KanniBackup.Util
{
    class CommandLineParameters
    {
        private string[] args;

        private bool execute;       // 指定したタイトルのみ実行する
        private bool executeAll;    // 全て実行する
        private string fileName;    // 指定設定ファイルパスを使用する
        private string title;       // 実行した項目に付けるタイトル
        private bool sirentMode;    // サイレンモード
        private bool shutdown;      // 実行後シャットダウン

        /// <summary>
        /// Reads the raw arguments stored by ParseParameters; with the parameterless constructor
        /// they stay null until it is called.
        /// </summary>
        public string this[int index]
        {
            get { return this.args[index]; }
        }

        public CommandLineParameters()
        {
        }

        public CommandLineParameters(string[] args)
        {
            this.ParseParameters(args);
        }

        /// <summary>
        /// パラメータ解析
        /// </summary>
        /// <param name="args">パラメータ</param>
        public void ParseParameters(string[] args)
        {
            foreach (string arg in args)
            {
                // The switch name is the text before the first colon and is compared
                // case-sensitively, so "/b" is ignored; for "/F:C:\x.xml" the name is "/F" and the
                // value is everything after the first colon, "C:\x.xml".
                switch (arg.Split(':')[0])
                {
                    case "/L":
                        // バックアップ設定を全て実行する
                        this.executeAll = true;
                        break;
                    case "/B":
                        // 指定したタイトル'/B:titile'のバックアップ設定を実行する
                        this.execute = true;
                        // A bare /B still sets execute but leaves title as it was.
                        if (arg.IndexOf(":") > 0)
                        {
                            this.title = arg.Substring(arg.IndexOf(":") + 1);
                        }
                        break;
                    case "/F":
                        // 設定ファイルパスを指定する'/F:new.xml'
                        if (arg.IndexOf(":") > 0)
                        {
                            // A repeated /F or /B overwrites the earlier value, so the last one
                            // wins.
                            this.fileName = arg.Substring(arg.IndexOf(":") + 1);
                        }
                        break;
                    case "/S":
                        // サイレントモードで起動
                        this.sirentMode = true;
                        break;
                    case "/SHUTDOWN":
                        // 実行後シャットダウン
                        this.shutdown = true;
                        break;
                    default:
                        break;
                }
            }
            // Stored after the loop, so the indexer sees the array exactly as passed.
            this.args = args;
        }

        public bool Execute
        {
            get { return execute; }
            set { execute = value; }
        }

        public bool ExecuteAll
        {
            get { return executeAll; }
            set { executeAll = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public bool SirentMode
        {
            get { return sirentMode; }
            set { sirentMode = value; }
        }

        public bool Shutdown
        {
            get { return shutdown; }
            set { shutdown = value; }
        }

    }
}
