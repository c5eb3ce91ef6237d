/*
 * Keeps a bounded first-in-first-out buffer of Command objects and a second bounded buffer of
 * strings, both guarded by a ReaderWriterLockSlim. Producers add with EnQueue or EnQue, which drop
 * the item without notice when the buffer is full. Consumers take the front item with DeQueue or
 * DeQueu, or read it in place with GetCommand. Most mutating methods first check the count under a
 * read lock, then take the write lock and check again before changing the list. The lock is
 * static, so every CommandQueue instance waits on the same lock.
 */
using IDManager.DAL.Protocol.Base;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZTools;

namespace IDManager.DAL.Communicate
{
    public class CommandQueue
    {
        String mBufferName = "";
        /// <summary>
        /// Static, so operations on separate queues still block one another.
        /// </summary>
        private static ReaderWriterLockSlim mRWLockSlim = new ReaderWriterLockSlim();

        private List<Command> mBufferedItems = new List<Command>();
        /// <summary>
        /// Capacity limit; once the buffer reaches it, further adds are discarded.
        /// </summary>
        private int mMaxBuffSize = 10;
        /// <summary>
        /// DeQueu and GetCommand write a debug log only when the remaining count exceeds this
        /// value.
        /// </summary>
        private int logThresholdCnt = 2;

        public CommandQueue(int maxBufferSize,string name="")
        {
            mBufferName = name + " ";
            mMaxBuffSize = maxBufferSize;
            // The threshold is two thirds of capacity with integer division, floored at 2: a
            // capacity of 10 gives 20/3 = 6, and a capacity of 3 gives 6/3 = 2.
            int rate = (maxBufferSize * 2) / 3;
            logThresholdCnt = rate > 2 ? rate : 2;
        }
        /// <summary>
        /// Returns false and leaves t unchanged when i is outside 0 to Count-1.
        /// </summary>
        public Boolean At(int i, ref Command t)
        {
            Boolean bFlag = false;
            mRWLockSlim.EnterReadLock();
            if (i >= 0 && i < mBufferedItems.Count())
            {
                bFlag = true;
                t = mBufferedItems.ElementAt(i);
            }
            mRWLockSlim.ExitReadLock();
            return bFlag;
        }
        public void EnQueue(Command item)
        {
            // 再做一次判断，因为被锁住的时候不判断会漏掉
            if (Count() < mMaxBuffSize) { 
                mRWLockSlim.EnterWriteLock();
                if (mBufferedItems.Count < mMaxBuffSize)
                {
                    mBufferedItems.Add(item);
                }
                mRWLockSlim.ExitWriteLock();
            }
        }
        /// <summary>
        /// The string buffer shares the same capacity and lock as the command buffer.
        /// </summary>
        List<String> sBufferedItems = new List<string>();
        public void EnQue(String item)
        {
            // 再做一次判断，因为被锁住的时候不判断会漏掉
            if (Coun() < mMaxBuffSize)
            {
                mRWLockSlim.EnterWriteLock();
                if (sBufferedItems.Count < mMaxBuffSize)
                {
                    sBufferedItems.Add(item);
                }
                mRWLockSlim.ExitWriteLock();
            }
        }
        public int Coun()
        {
            int total = 0;
            mRWLockSlim.EnterReadLock();
            total = sBufferedItems.Count;
            mRWLockSlim.ExitReadLock();
            return total;
        }
        /// <summary>
        /// Deletes only the first command whose CmdIndex matches; if there is no match, the buffer
        /// is left unchanged.
        /// </summary>
        internal void Remove(byte mCmdIndex)
        {
            if (Count() <= 0)
                return;
            mRWLockSlim.EnterWriteLock();

            int index = mBufferedItems.FindIndex(cmd => cmd.CmdIndex == mCmdIndex);
            if (index >= 0)
                mBufferedItems.RemoveAt(index);
            mRWLockSlim.ExitWriteLock();
        }
        public int Count()
        {
            int size = 0;
            mRWLockSlim.EnterReadLock();
            size = mBufferedItems.Count;
            mRWLockSlim.ExitReadLock();
            return size;
        }
        public Command DeQueue()
        {
            Command command = null;
            if (Count() <= 0)
                return command;

            int size = 0;
            mRWLockSlim.EnterWriteLock();
            if (mBufferedItems.Count > 0)
            {
                command = mBufferedItems.First();
                mBufferedItems.RemoveAt(0);
            }
            size = mBufferedItems.Count;
            mRWLockSlim.ExitWriteLock();

            // Unlike DeQueu and GetCommand, this logs the remaining count on every successful
            // call.
            Logger.Debug(mBufferName + "count:" + size);

            return command;
        }

        public String DeQueu()
        {
            String command = null;
            if (Coun() <= 0)
                return command;
            mRWLockSlim.EnterWriteLock();
            if (sBufferedItems.Count > 0)
            {
                command = sBufferedItems.First();
                sBufferedItems.RemoveAt(0);
            }
            int size = sBufferedItems.Count;
            mRWLockSlim.ExitWriteLock();
            if (size > logThresholdCnt)
                Logger.Debug(mBufferName + "count:" + size);
            return command;
        }

        /// <summary>
        /// Returns the front command without removing it, or null when the buffer is empty.
        /// </summary>
        public Command GetCommand()
        {
            Command command = null;
            if (Count() <= 0)
                return command;

            int size = 0;
            mRWLockSlim.EnterWriteLock();
            if (mBufferedItems.Count > 0)
            {
                command = mBufferedItems.First();
            }
            size = mBufferedItems.Count;
            mRWLockSlim.ExitWriteLock();
            if (size > logThresholdCnt)
                Logger.Debug(mBufferName + "count:" + size);
            return command;
        }

        /// <summary>
        /// Empties only the command buffer; the string buffer is left as it is.
        /// </summary>
        public void Clear()
        {
            if (Count() <= 0)
                return;
            mRWLockSlim.EnterWriteLock();
            mBufferedItems.Clear();
            mRWLockSlim.ExitWriteLock();
        }
    }
}
