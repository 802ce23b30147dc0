/*
 * Plays the voice prompts. Each alert code from ConstDef maps to a WAV file in the snd folder
 * beside the executable, and the file is played through the winmm PlaySound function. Every call
 * plays asynchronously, so the UI never waits for a prompt to finish.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CLTS
{
    public class VoiceSound
    {
        /// <summary>
        /// PlaySound returns nonzero on success; hmod is 0 because each sound is named by a file
        /// path, not by a module resource.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int PlaySound(string pszSound, int hmod, int falgs);

        public VoiceSound()
        {
            
        }
        /// <summary>
        /// Paths are fixed from Application.StartupPath when the instance is created, so the files
        /// must sit in the snd subfolder of the executable's directory.
        /// </summary>
        string strNewJob = (Application.StartupPath + "\\snd\\NEWJOB.wav");
        string strUpOk = (Application.StartupPath + "\\snd\\UPOK.wav");
        string strDownOk = (Application.StartupPath + "\\snd\\DOWNOK.wav");
        string strCancle = (Application.StartupPath + "\\snd\\CLEAR_JOB.wav");
        string strChange = (Application.StartupPath + "\\snd\\CHANGE_JOB.wav");
        string strNotjob = (Application.StartupPath + "\\snd\\NOTJOB.wav");
        string strImpact = (Application.StartupPath + "\\snd\\EQP_IMPACT.wav");
        string strPicLoc = (Application.StartupPath + "\\snd\\PICKUP_LOCKOK.wav");
        string strPicUnL = (Application.StartupPath + "\\snd\\PICKUP_UNLOCKOK.wav");
        string strCarLoc = (Application.StartupPath + "\\snd\\BUGGY_LOCKOK.wav");
        string strCarUnL = (Application.StartupPath + "\\snd\\BUGGY_UNLOCKOK.wav");
        string strAlram = (Application.StartupPath + "\\snd\\IMPACT.wav");
        string sample2 = (Application.StartupPath + "\\snd\\sample2.wav");
        string sample3 = (Application.StartupPath + "\\snd\\sample3.wav");

        /// <summary>
        /// Holds the winmm flag values that VoiceOutPut passes to PlaySound.
        /// </summary>
        public enum SND
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004, /* name is resource name or atom */
            SND_PURGE = 0x40,             /* purge non-static events for task */
            SND_APPLICATION = 0x80,             /* look for application specific association */
        }
        //Sound Out Method
        public void VoiceOutPut(int intWork)
        {
            // Every call passes SND_FILENAME, SND_NOWAIT and SND_ASYNC: the name is a file path,
            // the call returns at once, and it gives up if the driver is busy. SND_NOSTOP is not
            // set, so a new prompt replaces one that is still playing.
            // Cases mix ConstDef.eSndWorkMsg and ConstDef.eSndMsg cast to int, so the two enums
            // must not share a value or the switch will not compile. A code with no case plays
            // nothing.
            switch (intWork)
            {
                case (int)ConstDef.eSndWorkMsg.NEWJOB:
                    PlaySound(strNewJob, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndWorkMsg.UPOK:
                    PlaySound(strUpOk, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndWorkMsg.DOWNOK:
                    PlaySound(strDownOk, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndWorkMsg.CANCLE:
                    PlaySound(strCancle, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndWorkMsg.CHANGE:
                    PlaySound(strChange, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndWorkMsg.NOTJOB:
                    PlaySound(strNotjob, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndWorkMsg.IMPACT:
                    PlaySound(strImpact, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                 case (int)ConstDef.eSndMsg.PICKUPLOCK:
                    PlaySound(strPicLoc, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                 case (int)ConstDef.eSndMsg.PICKUPUNLOCK:
                    PlaySound(strPicUnL, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                 case (int)ConstDef.eSndMsg.BUGGYLOCK:
                    PlaySound(strCarLoc, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndMsg.BUGGYUNLOCK:
                    PlaySound(strCarUnL, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndMsg.ALARM:
                    // ALARM plays IMPACT.wav, while eSndWorkMsg.IMPACT plays EQP_IMPACT.wav.
                    PlaySound(strAlram, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndMsg.AUTO_CONNECT_ALARM:
                    PlaySound(sample2, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                case (int)ConstDef.eSndMsg.TR_END_POSITION:
                    PlaySound(sample3, 0, (int)(SND.SND_FILENAME | SND.SND_NOWAIT | SND.SND_ASYNC));
                    break;
                default:
                    break;
            }
        }
    }
}
