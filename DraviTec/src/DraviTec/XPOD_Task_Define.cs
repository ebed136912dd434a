namespace DraviTec
{
    /// <summary>
    /// Members take implicit values from zero in declaration order, so inserting or reordering
    /// entries changes every later number stored in taskMsg.taskStatus.
    /// </summary>
    public enum XPOD_TASK_STATUS
    {
        XPOD_EXIT_FATAL_ERROR,
        XPOD_EXIT_NO_ARGUMENTS,
        XPOD_EXIT_INVALID_ARGUMENTS,
        XPOD_TASK_STATUS_SERVER_BUSY,
        XPOD_TASK_STATUS_START_OLD_SERVER_RUNNING,
        XPOD_TASK_STATUS_START_NO_SERVER_RUNNING,
        XPOD_TASK_STATUS_START_NO_FOUND_CONTROL_BOARD_AND_CAMERAS,
        XPOD_TASK_STATUS_START_NO_FOUND_CONTROL_BOARD,
        XPOD_TASK_STATUS_START_NO_FOUND_CAMERAS,
        XPOD_TASK_STATUS_START_FINISHED,
        XPOD_TASK_STATUS_SCAN_REQUEST,
        XPOD_TASK_STATUS_SCAN_FAILED,
        XPOD_TASK_STATUS_SCAN_FRAME_DROP,
        XPOD_TASK_STATUS_SCAN_FINISHED,
        XPOD_TASK_STATUS_SAVE_REQUEST,
        XPOD_TASK_STATUS_SAVE_PATH_NOT_EXIST,
        XPOD_TASK_STATUS_SAVE_NO_DATA,
        XPOD_TASK_STATUS_SAVE_FINISHED,
        XPOD_TASK_STATUS_EXIT_REQUEST,
        XPOD_TASK_STATUS_EXIT_RESPONSE,
        XPOD_TASK_STATUS_MACHINE_REQUEST,
        XPOD_TASK_STATUS_SELECTFOOT_REQUEST,
        XPOD_TASK_STATUS_SELECTFOOT_RESPONSE
    };

    /// <summary>
    /// taskStatus holds an XPOD_TASK_STATUS value as a plain int, so it must be cast when read or
    /// written.
    /// </summary>
    public struct taskMsg
    {
        public int taskID;
        public int taskStatus;
        public int leftFoot;
        public int gender;
    };
}

namespace DraviTec
{
    /// <summary>
    /// taskMsg.taskID in the task link dialect of ScanWnd.TaskProcessor. Declared in
    /// DraviTec, so TaskStatus below wins over System.Threading.Tasks.TaskStatus in its users.
    /// </summary>
    public enum TaskIndex
    {
        eTASK_READY,
        eTASK_ENABLE,
        eTASK_SET_FOOT,
        eTASK_BACK,
        eTASK_SCAN,
        eTASK_ROCKET_FINISH
    };

    /// <summary>
    /// taskMsg.taskStatus in that dialect. UNKNOWN is -1, so "no matching command" never
    /// equals a status of either dialect (the other is XPOD_TASK_STATUS, in ScanWnd.TimerTask_Tick).
    /// </summary>
    public enum TaskStatus
    {
        eTASK_STATUS_UNKNOWN = -1,
        eTASK_STATUS_READY,
        eTASK_STATUS_STARTED,
        eTASK_STATUS_RESET,
        eTASK_STATUS_PAUSE,
        eTASK_STATUS_BACK,
        eTASK_STATUS_SCAN,
        eTASK_STATUS_FINISHED
    };

    /// <summary>
    /// Text slots of the shared data map; slot 2 is the pause flag.
    /// </summary>
    public enum TaskDataIndex
    {
        eFirstName,
        eLastName
    };

    /// <summary>
    /// Values in taskMsg.gender and taskMsg.leftFoot, and the pause flag's "on".
    /// </summary>
    public enum TaskDataValue
    {
        eMale = 0,
        eLeftFoot = 0,
        eTrue = 1
    };
}
