/*
 * Holds one voice-chat recording on its way to being sent. The constructor picks a local file path
 * from ChatModule by channel and stores the target role and group IDs. The file ID, transcription
 * and length start unset and are filled in later. CanSendToServer reports readiness once all of
 * these are set.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 录音实例
    /// </summary>
    public class RecordingData
    {
        /// <summary>
        /// 服务器返回的文件ID
        /// </summary>
        public string FileID = null;
        /// <summary>
        /// 录音本地路径
        /// </summary>
        public string LocalPath = null;
        /// <summary>
        /// 语音转文字转换结果
        /// </summary>
        public string SpeechToText = null;
        /// <summary>
        /// 录音时长秒钟
        /// </summary>
        public float Length = -1f;
        /// <summary>
        /// 录音发送渠道
        /// </summary>
        public ENUM_ChatChannel SendChannel = ENUM_ChatChannel.Max;
        /// <summary>
        /// 发送的玩家ID
        /// </summary>
        public long toRoleID = 0;
        /// <summary>
        /// 发送的群组ID
        /// </summary>
        public long toGroupID = 0;

        public RecordingData(ENUM_ChatChannel InSendChannel, long IntoRoleID, long IntoGroupID)
        {
            LocalPath = ChatModule.GetVoiceLocalPath;
            SendChannel = InSendChannel;
            toRoleID = IntoRoleID;
            toGroupID = IntoGroupID;

            // Trumpet overrides the default path assigned above, so this check must stay after
            // that assignment.
            if (InSendChannel == ENUM_ChatChannel.Trumpet)
            {
                LocalPath = ChatModule.GetTrumpetVoiceLocalPath;
            }
        }

        /// <summary>
        /// 语音消息已经可以向服务器发送，表示语音已经成功上传到文件服务器
        /// </summary>
        public bool CanSendToServer()
        {
            // Length starts at -1, so a recording of exactly 0 seconds still passes, and Max is
            // the constructor-free default meaning no channel chosen.
            return !string.IsNullOrEmpty(FileID) && !string.IsNullOrEmpty(LocalPath) 
                && !string.IsNullOrEmpty(SpeechToText) && Length >= 0 && SendChannel != ENUM_ChatChannel.Max;
        }
    }
}
