/*
 * Accumulates migration results as success and failure counts plus error texts, so that partial
 * results can be merged.
 */
using System.Collections.Generic;

namespace LORVIRO.DAL
{
    class DbMigrationMessage
    {
        public int SuccessNum = 0;

        public int FailedNum = 0;

        public List<string> ErrorMessge = new List<string>();


        public void Sum(DbMigrationMessage message)
        {
            this.SuccessNum += message.SuccessNum;
            this.FailedNum += message.FailedNum;
            // Appends in source order, and duplicate texts are kept.
            foreach (string errs in message.ErrorMessge)
            {
                this.ErrorMessge.Add(errs);
            }
        }

    }
}
