/*
 * Buffers converted attendance result records between code that calls Add and code that calls
 * CopyRecords to take batches for saving. All list changes happen under one private lock, which
 * SyncRoot also exposes. CopyRecords hands out a batch only when the buffer holds more than
 * OneTimeSaveNum records, or when ProgressPercentage is 100 and records remain; otherwise it
 * returns an empty list. TotalCount should be set before batching, because the batch size is
 * derived from it, and SaveNum adds up the records handed out.
 */
using LORVIRO.Entity;
using System;
using System.Collections.Generic;

namespace LORVIRO.Core
{
    /// <summary>
    /// 线程中实时记录同步&被转换的记录
    /// </summary>
    public class SysAttResultRecord     //这个作为数据的缓存
    {
        private readonly object syncRoot = new object(); //定义一个object对象，用于实现lock的目标
        public readonly List<AttResultRecord> Records = new List<AttResultRecord>();//线程同步记录
        /// <summary>
        /// 同步进度
        /// </summary>
        public int ProgressPercentage = 0;


        private int saveNum = 0;//已经保存的个数


        /// <summary>
        /// 线程同步是收到的总记录数，
        /// </summary>
        public int TotalCount = 0;//总同步的记录，注意不是指数据库中总记录


        private int oneTimeSaveNum;

        /// <summary>
        /// 复制到内存列表中去
        /// </summary>
        public List<AttResultRecord> CopyRecords()
        {
            lock (syncRoot)  //锁，要不然当获取复制的内容时，线程有来添加数据，而且之后要清除内存，两步线程切换操作有误差(本来是两个统一的操作)
            {
                List<AttResultRecord> recs = new List<AttResultRecord>();
                // The test is strictly greater: with a batch size of 500 and exactly 500 records
                // buffered, nothing is returned until progress reaches 100.
                if (Records.Count > OneTimeSaveNum)
                {
                    AttResultRecord[] array = new AttResultRecord[OneTimeSaveNum];  //数组比队列效率高，所以这里使用数组
                    // Copy and removal happen under the same lock, so Add cannot insert between
                    // them and shift which records get removed.
                    Records.CopyTo(0, array, 0, OneTimeSaveNum); //0表示索引位，之后是表示从数组的第几个元素开始复制，OneTimeSaveNum是复制的个数
                    recs.AddRange(array);
                    Records.RemoveRange(0, OneTimeSaveNum);//从列表中去除

                    // The SaveNum setter takes syncRoot again; Monitor locks are reentrant, so
                    // this does not deadlock.
                    SaveNum += OneTimeSaveNum;
                }
                else //当<OneTimeSaveNum时，并且进度结束了
                {
                    // Final flush: once progress is 100, whatever remains below the batch size is
                    // returned in one piece.
                    if (ProgressPercentage == 100 && Records.Count > 0)
                    {
                        int lastCount = Records.Count;
                        AttResultRecord[] array = new AttResultRecord[lastCount];  //数组比队列效率高，所以这里使用数组
                        Records.CopyTo(0, array, 0, lastCount); //0表示索引位，之后是表示从数组的第几个元素开始复制，lastCount是复制的个数

                        recs.AddRange(array);
                        Records.Clear();
                        SaveNum += lastCount;
                    }
                }
                return recs;
            }
        }

        /// <summary>
        /// 已经保存的个数
        /// </summary>
        public int SaveNum
        {
            get
            {
                lock (syncRoot)
                {
                    return saveNum;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    saveNum = value;
                }
            }
        }

        public object SyncRoot
        {
            get { return syncRoot; }
        }

        /// <summary>
        /// 线程添加线程同步
        /// </summary>
        /// <param name="record"></param>
        public void Add(AttResultRecord record)
        {
            lock (syncRoot)
            {
                Records.Add(record);
            }
        }



        /// <summary>
        /// 一次写入数据库的个数
        /// </summary>
        public int OneTimeSaveNum
        {
            get
            {
                // Batch size is 1% of TotalCount, or 10% below 10000: 250000 gives 2500 and 5000
                // gives 500, while 5 gives 0, which falls back to 5.
                oneTimeSaveNum = TotalCount / 100;
                if (TotalCount < 10000)
                    oneTimeSaveNum = TotalCount / 10;
                if (oneTimeSaveNum == 0)
                    oneTimeSaveNum = TotalCount;
                return oneTimeSaveNum;
            }

        }



    }
}
