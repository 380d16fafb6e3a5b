using System.Threading;
using System.Collections.Generic;
using LORVIRO.Entity;

namespace LORVIRO.Core
{
    /// <summary>
    /// 同步对象
    /// </summary>
    public class SyncEvents
    {
        // Constructor.
        public SyncEvents()
        {
            // Auto-reset releases one waiter per Set. The exit event is manual-reset, so it stays
            // signalled for every waiter.
            _newItemEvent = new AutoResetEvent(false);
            _exitThreadEvent = new ManualResetEvent(false);
            // Order matters: WaitHandle.WaitAny returns 0 for a new item and 1 for exit. When both
            // are set, the lower index wins, so pending items are seen before exit.
            _eventArray = new WaitHandle[2];
            _eventArray[0] = _newItemEvent;
            _eventArray[1] = _exitThreadEvent;
        }
        // Used to signal the worker thread to exit.
        public EventWaitHandle ExitThreadEvent
        {
            get { return _exitThreadEvent; }
        }
        // Signaled when an item is added to the work queue.
        public EventWaitHandle NewItemEvent
        {
            get { return _newItemEvent; }
        }
        // WaitAny調用需要
        public WaitHandle[] EventArray
        {
            get { return _eventArray; }
        }

        // Private data members.
        EventWaitHandle _newItemEvent;
        EventWaitHandle _exitThreadEvent;
        WaitHandle[] _eventArray;
    }
    /// <summary>
    /// 线程同步资源
    /// </summary>
    public class ResourceSyn
    {
        public List<AttResultRecord> RecordQueue;
        /// <summary>
        /// 线程同步对象
        /// </summary>
        public SyncEvents Syn;//这个作为和工作线程用的线程同步制度 

        /// <summary>
        /// 同步进度
        /// </summary>
        public int ProgressPercentage = 0;

        /// <summary>
        /// 一次保存的个数，默认500
        /// </summary>
        public int OneTimeSaveCounts = 500;//一次保存的个数


        public ResourceSyn(List<AttResultRecord> records, SyncEvents syn)
        {
            // The list is shared with the caller, not copied, so both sides see the same entries.
            RecordQueue = records;
            Syn = syn;
        }

        /// <summary>
        /// 默认使用缓存 500
        /// </summary>
        public ResourceSyn()
        {
            RecordQueue = new List<AttResultRecord>();
            Syn = new SyncEvents();//这个作为和工作线程用的线程同步制度
        }

    }

}
