/*
 * Lists the operations exchanged with a device: connecting, uploading or downloading records,
 * templates and user data, and exiting.
 */
using Riss.Devices;
using DorroFen;
using LORVIRO.Att;
using LORVIRO.Entity;
using System.Collections.Concurrent;
using System.Web;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// Values are implicit, from Connect as 0 to Exist as 7, so inserting a member renumbers every
    /// later one.
    /// </summary>
    public enum Command
    {
        Connect,                //连接命令
        UpLoadRecords,          //上传全部考勤记录
        UpLoadEnroll,           //上传指静脉模板
        UpLoadUser,             //上传员工数据
        DownLoadUser,           //下载员工数据
        DownLoadEnroll,         //下载指静脉模板
        DownLoadRecords,        //下载全部考勤记录
        Exist                   //退出
    }
}
