/*
 * Provides a bounded FIFO buffer that several threads can share, guarded by a reader-writer lock.
 * Count and At take the read lock, while EnQueue, DeQueue and Clear take the write lock. EnQueue
 * and DeQueue first check Count under the read lock, then check again under the write lock,
 * because another thread may change the queue between the two locks.
 */
namespace ZTools
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public class SyncBuffer<T> : IDisposable
    {
        /// <summary>
        /// Static, so this one lock is shared by every SyncBuffer with the same T, not just this
        /// instance.
        /// </summary>
        private static ReaderWriterLockSlim mRWLockSlim = new ReaderWriterLockSlim();
        private string mBufferName;
        
        private Queue<T> mBufferedItems = new Queue<T>();
        private bool disposedValue;
        private int mMaxBuffSize = 10;
        private int mProcessCnt = 0;
        private int logThresholdCnt = 2;

        public SyncBuffer(int maxBufferSize, string name = "")
        {
            mBufferName = name + " ";
            mMaxBuffSize = maxBufferSize;
            // Sets the debug-log threshold to two thirds of capacity, with a minimum of 2:
            // capacity 10 gives 20/3 = 6, and capacity 3 gives 2.
            int n = maxBufferSize * 2 / 3;
            logThresholdCnt = n > 2 ? n : 2; 
        }

        public bool At(int i, ref T t)
        {
            bool ret = false;
            mRWLockSlim.EnterReadLock();
            if(i>=0 && i< mBufferedItems.Count())
            {
                ret = true;
                // Index 0 is the oldest item, the one DeQueue returns next. On a false result t is
                // left unchanged.
                t = mBufferedItems.ElementAt(i);
            }
            mRWLockSlim.ExitReadLock();
            return ret;
        }

        public void EnQueue(T item)
        {
            // When the buffer is full the item is dropped without any signal to the caller.
            if (Count() < mMaxBuffSize)
            {
                mRWLockSlim.EnterWriteLock();
                if (mBufferedItems.Count < mMaxBuffSize)
                {
                    mBufferedItems.Enqueue(item);
                }
                mRWLockSlim.ExitWriteLock();
            }
        }

        public int Count()
        {
            int ret = 0;
            mRWLockSlim.EnterReadLock();
            ret = mBufferedItems.Count;
            mRWLockSlim.ExitReadLock();
            return ret;
        }

        public T DeQueue()
        {
            // An empty buffer yields default(T), which a caller cannot tell apart from a stored
            // default value.
            T ret = default(T);
            if (Count() > 0)
            {
                int n = 0;
                mRWLockSlim.EnterWriteLock();
                if(mBufferedItems.Count > 0)
                {
                    ret = mBufferedItems.Dequeue();
                    mProcessCnt++;
                }
                n = mBufferedItems.Count;
                mRWLockSlim.ExitWriteLock();
                // Logs the number of items still waiting, after the lock is released.
                if(n>logThresholdCnt) Logger.Debug(mBufferName + "count:" + n.ToString());
            }
            return ret;
        }

        public void Clear()
        {
            if(Count() > 0)
            {
                mRWLockSlim.EnterWriteLock();
                mBufferedItems.Clear();
                mRWLockSlim.ExitWriteLock();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second call does nothing.
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    Clear();
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
