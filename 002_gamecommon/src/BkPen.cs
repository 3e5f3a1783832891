/*
 * A set of small methods that each branch on whether bkpen14 is empty. With the field's initial
 * non-empty value, every method only increments logBkPen, and the value-returning ones return
 * logBkPen or bkpen14. The empty branch instead runs local arithmetic and writes Unity log output.
 * logReporter calls the methods in a fixed order and folds their results into logBkPen, so the
 * shared counter depends on that order.
 */
using System.Collections.Generic;

public class BkPen
{
    public static int bkpen9; //黑白笔导出后的变量
    public int logBkPen;
    public string bkpen14 = "bkpen14";
    public List<int> bkpen15 = new List<int>();
    public int bkpen10;    //黑白笔导出后的变量
    public float bkpen11;    //黑白笔导出后的变量
    public int bkpen12;    //黑白笔导出后的变量
    public double bkpen13;     //黑白笔导出后的变量

    /// <summary>
    /// Each compound assignment reads logBkPen before the called method bumps it. From a fresh
    /// instance: bkpen0 gives 1; 1 + bkpen1 (2) + bkpen3 (3) = 6; 6 - bkpen2 (7) = -1; bkpen4 gives
    /// 0; 0 + bkpen5 (1) = 1; bkpen6 and bkpen7 bring it to 3; 3 + the length of "bkpen14" returned
    /// by bkpen8 (7) = 10.
    /// </summary>
    public int logReporter()
    {
        bkpen0();
        logBkPen += (bkpen1() + (int)bkpen3());
        logBkPen -= (int)bkpen2();
        bkpen4();
        logBkPen += bkpen5();
        bkpen6();
        bkpen7();
        logBkPen += bkpen8().Length;
        return logBkPen;
    }

    //分支数量
    public void bkpen0()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
            return;
        }

        var iBkPen = 0;
        iBkPen++;
        iBkPen--;
        UnityEngine.Debug.LogError(iBkPen);

        if (iBkPen == 0)
        {
            iBkPen++;

            var currentServIp = StringUtil.FormatStr22DList(bkpen14, null, ',');
            UnityEngine.Debug.Log(currentServIp.Count);
        }
    }

    public int bkpen1()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
        }
        else
        {
            var iBkpen = 0;

            // With bkpen14 empty, ten passes append 1 through 10 to bkpen15, raise bkpen10 by 10
            // and return 10.
            for (int i = 0; i < 10; i++)
            {
                iBkpen++;
                bkpen10++;
                bkpen15.Add(iBkpen);
                UnityEngine.Debug.LogError(bkpen15);
            }

            return iBkpen;
        }

        return logBkPen;
    }

    //float
    public float bkpen2()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
        }
        else
        {
            // In the empty branch fBkPen goes from 0 to 1 and back to 0, then adds fBkPen2 (1), so
            // the method returns 1.
            var fBkPen = 0f;
            var fBkPen2 = fBkPen + 1;
            fBkPen++;
            if (fBkPen > 0)
            {
                fBkPen--;
            }
            fBkPen += fBkPen2;
            UnityEngine.Debug.LogError(fBkPen.ToString());

            return fBkPen;
        }

        return logBkPen;
    }

    //double
    public double bkpen3()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
        }
        else
        {
            var dBkPen = 1D;
            var dBkPen2 = 2D;

            // In the empty branch, 2 * 1 = 2, then 2 * 2 = 4, and the method returns 2 * 4 = 8.
            dBkPen = dBkPen2 * dBkPen;
            dBkPen2 = dBkPen * dBkPen2;
            UnityEngine.Debug.LogError(dBkPen.ToString() + dBkPen2);

            return dBkPen * dBkPen2;
        }

        return logBkPen;
    }

    public void bkpen4()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
            return;
        }

        var fBkpen = 0f;
        var fbkpen2 = fBkpen + 1;
        fBkpen++;
        fbkpen2 += fBkpen;
        UnityEngine.Debug.LogError(fBkpen.ToString() + fbkpen2.ToString());
    }

    //int型 for
    public int bkpen5()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
        }
        else
        {
            var iBkpen = 0;

            // Ten steps of 2 give 20; minus 1, the method returns 19.
            for (int i = 0; i < 10; i++)
            {
                iBkpen += 2;
            }
            iBkpen--;
            UnityEngine.Debug.LogError(iBkpen.ToString() + (iBkpen > 0).ToString());

            return iBkpen;
        }

        return logBkPen;
    }

    public void bkpen6()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
            return;
        }

        var iBkpen = 0;

        // Each pass raises bkpen10 before adding it, so starting from bkpen10 = 0, iBkpen sums 1
        // through 10 = 55.
        for (int i = 0; i < 10; i++)
        {
            bkpen10++;
            iBkpen += bkpen10;
            bkpen12++;
        }

        if (bkpen12 > 0)
        {
            UnityEngine.Debug.LogError(iBkpen.ToString() + bkpen12);
        }
    }

    public void bkpen7()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
            return;
        }

        int iBkpen = 0;
        iBkpen++;
        iBkpen--;
        iBkpen += (int)bkpen13;

        if (iBkpen > 0)
        {
            // This local shadows the bkpen14 field only for the rest of this block.
            bool bkpen14 = iBkpen > 0;
            UnityEngine.Debug.Log(bkpen14);
        }
        else
        {
            UnityEngine.Debug.LogError((bkpen10 > 0).ToString());
        }

        bkpen10++;
    }

    //方法中的局部变量为string，有返回值
    public string bkpen8()
    {
        if (!string.IsNullOrEmpty(bkpen14))
        {
            logBkPen++;
        }
        else
        {
            string _bkpen14 = "";

            // Each call in the empty branch adds 20 to bkpen11 and appends its text to bkpen14,
            // which is null or empty at this point.
            for (int i = 0; i < 10; i++)
            {
                bkpen11 += 2;
            }

            _bkpen14 = bkpen14 + bkpen11.ToString();
            UnityEngine.Debug.LogError(_bkpen14.ToString());

            return _bkpen14;
        }

        return bkpen14;
    }
}
