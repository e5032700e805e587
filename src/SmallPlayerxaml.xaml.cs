using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices; 

using Microsoft.Win32;
namespace ValneVia
{
    public partial class SmallPlayerxaml : Window
    {

        //! API do MCI - Series de parametros em forma de string
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        private static extern int mciSendString(string MciComando, string MciRetorno, int MciRetornoLeng, int CallBack);

        //! Caminho do arquivo aberto
        private string records = "";

        public SmallPlayerxaml() 
        {
            InitializeComponent();
            label1.Visibility = Visibility.Hidden;
        }

        //! Botao de Gravar
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // The alias "Som" ties together the open, record, pause, save and close calls. The
            // mciSendString return codes are never checked.
            label1.Visibility = Visibility.Visible;
            //! Abre o microfone padrao
            mciSendString("open new type waveaudio alias Som", null, 0, 0);

            //! Grava
            mciSendString("record Som", null, 0, 0);
        }

        private void Recorder_Load(object sender, EventArgs e)
        {
            label1.Visibility = Visibility.Hidden;
        }

        //! Botao de Parar e Salvar
        private void btnStopandSave_Click(object sender, EventArgs e)
        {
            label1.Visibility = Visibility.Hidden;
            //! Pausa a gravacao
            mciSendString("pause Som", null, 0, 0);

            //! Cria uma caixa de Salvar arquivo
            Microsoft.Win32.SaveFileDialog Salvar = new Microsoft.Win32.SaveFileDialog();

            //! Extensao / Tipo
            Salvar.Filter = "wave|*.wav";

            //! Salvar arquivo com nome ...
               Nullable<bool> result = Salvar.ShowDialog();
            // The dialog returns a nullable bool, and only true saves. The file name is quoted so
            // paths with spaces reach MCI intact.
            if (result == true)
            {
                //! Salva
                mciSendString("save Som \"" + Salvar.FileName + "\"", null, 0, 0);
            }

            //! Fecha o microfone
            mciSendString("close Som", null, 0, 0);
        }

        //! Botao de Tocar
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // The chosen path is kept for later clicks, so the dialog opens only once. If it is
            // cancelled, records stays empty and play is still sent.
            if (records == "")
            {
                // Cria uma caixa de abrir arquivo
                Microsoft.Win32.OpenFileDialog open = new Microsoft.Win32.OpenFileDialog();

                // Abrir arquivo com nome e extensao ...
                open.Filter = "Wave|*.wav";
                Nullable<bool> result = open.ShowDialog();
                if (result == true)
                {
                    records = open.FileName;
                }
            }
            //! Toca o arquivo
            mciSendString("play \"" + records + "\"", null, 0, 0);
        }
        /// <summary>
        /// Closing the window leaves any open "Som" device as it is.
        /// </summary>
        private void exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
     
    }
}
