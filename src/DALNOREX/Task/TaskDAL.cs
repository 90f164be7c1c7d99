/*
 * Reads and writes tasks, task items, series and task-to-series links through one Entity Framework
 * object context held by each instance. Reads query the v_T_* views and, except for task items,
 * keep only rows with IsDelete == 0. List reads are sorted by a Dynamic LINQ ordering string that
 * getOrdering builds and validates from the caller's sort and dir, and paged reads then Count and
 * Skip/Take. Writes load the matching T_* entity, copy selected fields or add or delete objects,
 * then call SaveChanges and return true when it reports at least one written object. Lookups that
 * find nothing throw an Exception carrying the id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CEntities;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Reflection;
using IApplication.Task;
namespace Task
{
    public class TaskDAL : ITaskDAL
    {

        /// <summary>
        /// Every query and every SaveChanges in this class goes through this one context. An entity
        /// loaded and changed by one call stays attached, so a later SaveChanges on the same
        /// instance also writes it.
        /// </summary>
        private CDBEntities context;

        public TaskDAL()
        {
            context = new CDBEntities();
            // With NoTracking, view rows are not attached or cached. Each read therefore returns
            // current database values rather than instances cached by an earlier query, and edits
            // made to returned view objects are never saved.
            context.v_T_Series.MergeOption = MergeOption.NoTracking;
            context.v_T_Task.MergeOption = MergeOption.NoTracking;
            context.v_T_TaskItem.MergeOption = MergeOption.NoTracking;
            context.v_T_TaskSeries.MergeOption = MergeOption.NoTracking;
        }
        /// <summary>
        /// Passes str to the context constructor. Unlike the parameterless constructor, this one
        /// does not set NoTracking on the view sets.
        /// </summary>
        public TaskDAL(string str)
        {
            context = new CDBEntities(str);
        }

        /// <summary>
        /// Turns caller-supplied sort and dir into an ordering string such as "it.TaskTitle desc"
        /// for the Dynamic LINQ OrderBy. The raw sort text is embedded in that string, so each
        /// dot-separated segment must first match a public instance property of T, ignoring case.
        /// Because of that check, only identifier characters and dots reach the parser. For
        /// example, sort "SeriesID" with a null dir gives "it.SeriesID " and an ascending order,
        /// while a null or empty sort throws.
        /// </summary>
        private static string getOrdering<T>(string sort, string dir)
        {
            Type type = typeof(T);
            // Each segment is looked up on the type of the previous segment's property, so a path
            // like "A.B" is checked all the way down.
            foreach (string name in (sort ?? string.Empty).Split('.'))
            {
                // An empty segment is treated as not found. It comes from a null or empty sort, or
                // from a leading, trailing or doubled dot.
                PropertyInfo property = name.Length == 0 ? null : type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    throw new ArgumentException("无效的排序字段：" + sort);
                type = property.PropertyType;
            }
            // dir is trimmed, but sort is not. A padded sort therefore fails the property lookup,
            // while a padded direction is accepted.
            string direction = (dir ?? string.Empty).Trim();
            // The empty entry lets callers omit the direction, which the parser then treats as
            // ascending. Matching is case-insensitive, so "DESC" also passes.
            string[] directions = { "", "asc", "ascending", "desc", "descending" };
            if (!directions.Contains(direction, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("无效的排序方向：" + dir);
            return "it." + sort + " " + direction;
        }

        #region 任务管理
        /// <summary>
        /// 获取分页形式的任务
        /// </summary>
        /// <param name="pgp">分夜参数</param>
        /// <param name="totalCount">返回符合条件的任务总个数</param>
        public List<v_T_Task> getPaggingTask(PagingParams pgp, out int totalCount)
        {
            // Count runs on the filtered, ordered query before Skip/Take, so totalCount is the
            // full number of matches rather than the page size. LINQ to Entities requires an
            // ordering before Skip. For example, 35 matches with Start 20 and Limit 10 give
            // totalCount 35 and rows 21 to 30. A Start past the end gives an empty list with
            // totalCount still 35.
            var data = context.v_T_Task.Where(p => p.IsDelete == 0).OrderBy(getOrdering<v_T_Task>(pgp.Sort, pgp.Dir));
            totalCount = data.Count();
            var resultData = data.Skip(pgp.Start).Take(pgp.Limit).ToList();
            return resultData;
        }

        /// <summary>
        /// 获取所有的任务
        /// </summary>
        /// <param name="sort">排序字段名</param>
        /// <param name="dir">排序方向</param>
        public List<v_T_Task> getAllTask(string sort, string dir)
        {
            // Same filter and ordering as the paged read, but every non-deleted task is returned
            // in one list.
            var data = context.v_T_Task.Where(p=>p.IsDelete == 0).OrderBy(getOrdering<v_T_Task>(sort, dir));
            var resultData = data.ToList();
            return resultData;
        }

        /// <summary>
        /// 获取分页形式的任务，Datastore会调用
        /// </summary>
        /// <param name="seriesID">系列ID</param>
        /// <param name="pgp">分页参数</param>
        /// <param name="totalCount">总数量</param>
        /// <returns>分页数据</returns>
        public List<v_T_Task> getPaggingTaskBySeries(int seriesID, PagingParams pgp, out int totalCount)
        {
            // Same paging steps as getPaggingTask, with the view's SeriesID column added to the
            // filter.
            var data = context.v_T_Task.Where(p =>p.IsDelete==0 && p.SeriesID==seriesID).OrderBy(getOrdering<v_T_Task>(pgp.Sort, pgp.Dir));
            totalCount = data.Count();
            var resultData = data.Skip(pgp.Start).Take(pgp.Limit).ToList();
            return resultData;
        }

        /// <summary>
        /// 获取额特定系列的任务，Datastore调用
        /// </summary>
        /// <param name="seriesID">系列ID</param>
        /// <param name="sort">排序字段名</param>
        /// <param name="dir">排序方向</param>
        public List<v_T_Task> getTaskBySeries(int seriesID, string sort, string dir)
        {
            var data = context.v_T_Task.Where(p => p.IsDelete == 0 && p.SeriesID == seriesID).OrderBy(getOrdering<v_T_Task>(sort, dir));
            var resultData = data.ToList();
            return resultData;
        }

        /// <summary>
        /// 获取分页形式的任务，Datastore调用
        /// </summary>
        /// <param name="actionID">活动ID</param>
        /// <param name="pgp">分页参数</param>
        /// <param name="totalCount">总数量</param>
        public List<v_T_Task> getPaggingTaskByAction(int actionID,PagingParams pgp, out int totalCount)
        {
            // Same paging steps as getPaggingTask, filtered on the view's ActionID column.
            var data = context.v_T_Task.Where(p => p.IsDelete == 0 && p.ActionID == actionID).OrderBy(getOrdering<v_T_Task>(pgp.Sort, pgp.Dir));
            totalCount = data.Count();
            var resultData = data.Skip(pgp.Start).Take(pgp.Limit).ToList();
            return resultData;
        }


        /// <summary>
        /// 获取特定活动的任务，Datastore调用
        /// </summary>
        /// <param name="actionID">活动ID</param>
        /// <param name="sort">排序字段名</param>
        /// <param name="dir">排序方向</param>
        public List<v_T_Task> getTaskByAction(int actionID,string sort,string dir)
        {
            // Unpaged version of getPaggingTaskByAction.
            var data = context.v_T_Task.Where(p => p.IsDelete == 0 && p.ActionID == actionID).OrderBy(getOrdering<v_T_Task>(sort, dir));
            var resultData = data.ToList();
            return resultData;
        }


        /// <summary>
        /// 获取特定的任务，以List形式返回，供Datastore使用
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="actionID">活动ID</param>
        public List<v_T_Task> getTask(string taskID,int actionID)
        {
            // Matches on both TaskID and ActionID. The Count and the ToList are two separate
            // queries. The list holds every view row that matches, and an empty match throws
            // instead of returning an empty list.
            var data = context.v_T_Task.Where(p => p.IsDelete == 0 && p.TaskID == taskID && p.ActionID == actionID);
            if (data.Count() > 0)
            {
                var resultData = data.ToList();
                return resultData;
            }
            else
            {
                throw new Exception("找不到当前任务或任务已删除：" + taskID);
            }
        }



        /// <summary>
        /// 获取一个特定的任务
        /// </summary>
        /// <param name="taskID">任务ID</param>
        public v_T_Task getATask(string taskID)
        {
           // First is taken without an ordering, so if the view yields several rows for one
           // TaskID, which one comes back is not fixed by this query.
           var data = context.v_T_Task.Where(p => p.IsDelete == 0 && p.TaskID == taskID);
           if (data.Count() > 0)
           {
               return data.First();
           }
           else
           {
               throw new Exception("找不到当前任务或任务已删除：" + taskID);
           }
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="taskAddObj">添加的任务</param>
        /// <param name="taskActionAddObj">添加的任务活动对象</param>
        /// <returns>是否成功</returns>
        public bool addTask(T_Task taskAddObj,T_ActionTask taskActionAddObj)
        {
            // The link object is added to the task's T_ActionTask collection before the task is
            // added to the context. Adding the task therefore adds the related link too, and the
            // single SaveChanges inserts both. The returned count covers both objects.
            taskAddObj.T_ActionTask.Add(taskActionAddObj);
            context.AddToT_Task(taskAddObj);
            var result = context.SaveChanges();
            // SaveChanges returns how many objects it wrote, so any positive number maps to true.
            return result>0?true:false;
        }

        /// <summary>
        /// 更新任务信息
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="actionID">活动ID</param>
        /// <param name="taskUpdateObj">更新的任务对象</param>
        /// <param name="actionTaskUpdateObj">更新的任务活动对象</param>
        /// <returns>是否成功</returns>
        public bool updateTask(string taskID,int actionID,T_Task taskUpdateObj,T_ActionTask actionTaskUpdateObj)
        {
            // Both the non-deleted task and its link to actionID must exist. If either is missing,
            // the method throws before any field is copied, and nothing is saved.
            var data = context.T_Task.Where(p => p.TaskID == taskID && p.IsDelete == 0);
            var actionTaskData = context.T_ActionTask.Where(p => p.TaskID == taskID && p.ActionID == actionID);
            if (data.Count() > 0&&actionTaskData.Count()>0)
            {
                var updateObj = data.First();
                var actionTaskObj = actionTaskData.First();
                // Only the fields listed below are copied. Keys, IsDelete and any other columns
                // keep their stored values.
                updateObj.IsShow = taskUpdateObj.IsShow;
                updateObj.Period = taskUpdateObj.Period;
                updateObj.RepeatType = taskUpdateObj.RepeatType;
                updateObj.Status = taskUpdateObj.Status;
                updateObj.TaskDes = taskUpdateObj.TaskDes;
                // TaskLogo is overwritten only when the update carries a non-empty value, so an
                // edit without a new logo keeps the old one.
                if(!string.IsNullOrEmpty(taskUpdateObj.TaskLogo))
                updateObj.TaskLogo = taskUpdateObj.TaskLogo;
                updateObj.TaskTitle = taskUpdateObj.TaskTitle;

                // Link fields are copied onto the tracked T_ActionTask. The following SaveChanges
                // writes both entities together.
                actionTaskObj.BTime = actionTaskUpdateObj.BTime;
                actionTaskObj.CompanyID = actionTaskUpdateObj.CompanyID;
                actionTaskObj.ETime = actionTaskUpdateObj.ETime;
                actionTaskObj.IsLimit = actionTaskUpdateObj.IsLimit;
                actionTaskObj.RewordCents = actionTaskUpdateObj.RewordCents;
                actionTaskObj.RewordCentUnit = actionTaskUpdateObj.RewordCentUnit;
                actionTaskObj.RewordMethod = actionTaskUpdateObj.RewordMethod;
                actionTaskObj.RewordParam = actionTaskUpdateObj.RewordParam;
                actionTaskObj.RewordText = actionTaskUpdateObj.RewordText;
                actionTaskObj.SubjectID = actionTaskUpdateObj.SubjectID;
                var result=context.SaveChanges();
                return result>0?true:false;
            }
            else
            {
                throw new Exception("找不到当前任务或任务已删除：" + taskID);
            }
        }

        /// <summary>
        /// 从DB组中干掉一个任务
        /// </summary>
        /// <param name="taskID">TaskID</param>
        /// <param name="isLogic">是否是逻辑删除</param>
        /// <returns>是否成功</returns>
        public bool deleteTask(string taskID, bool isLogic)
        {
            // Only a non-deleted task is found. Calling this again for a task already logically
            // deleted throws, just as it does for a task that never existed.
            var data = context.T_Task.Where(p => p.TaskID == taskID && p.IsDelete == 0);
            if (data.Count() > 0)
            {
                var obj = data.First();
                // A logical delete sets IsDelete to 1, which hides the task from every read above
                // because they filter on IsDelete == 0. A physical delete removes the row through
                // DeleteObject.
                if(isLogic)
                    obj.IsDelete=1;
                else
                    context.DeleteObject(obj);
                var result=context.SaveChanges();
                return result>0?true:false;
            }
            else
            {
                throw new Exception("找不到当前任务或任务已删除：" + taskID);
            }
        }


        /// <summary>
        /// 获取分页形式的任务项列表
        /// </summary>
        /// <param name="taskID">所属于的任务ID</param>
        /// <param name="pgp">分页参数</param>
        /// <param name="totalCount">总数量</param>
        /// <returns>任务项列表</returns>
        public List<v_T_TaskItem> getPaggingTaskItem(string taskID, PagingParams pgp, out int totalCount)
        {
            // Task items are not filtered on IsDelete. The parent task's flag is not checked
            // either, so items of a logically deleted task are still returned.
            var data = context.v_T_TaskItem.Where(p => p.TaskID == taskID).OrderBy(getOrdering<v_T_TaskItem>(pgp.Sort, pgp.Dir));
            totalCount = data.Count();
            var resultData = data.Skip(pgp.Start).Take(pgp.Limit).ToList();
            return resultData;
        }

        /// <summary>
        /// 获取所有的任务项
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="sort">排序字段名</param>
        /// <param name="dir">排序方向</param>
        public List<v_T_TaskItem> getAllTaskItem(string taskID, string sort, string dir)
        {
            // Unpaged version of getPaggingTaskItem with the same TaskID filter.
            var data = context.v_T_TaskItem.Where(p=>p.TaskID==taskID).OrderBy(getOrdering<v_T_TaskItem>(sort, dir));
            var resultData = data.ToList();
            return resultData;
        }


        /// <summary>
        /// 获取特定的任务项,用于Datastore在更新时调用
        /// </summary>
        /// <param name="taskItemID">自增任务项ID</param>
        public List<v_T_TaskItem> getTaskItem(int taskItemID)
        {
            // Returns the matches as a list and throws when there are none. The Count and the
            // ToList run as two queries.
            var data = context.v_T_TaskItem.Where(p => p.TaskItemID == taskItemID);
            if (data.Count() > 0)
            {
                var resultData = data.ToList();
                return resultData;
            }
            else
            {
                throw new Exception("找不到此任务项：" + taskItemID);
            }
        }

        /// <summary>
        /// 获取特定的任务项
        /// </summary>
        /// <param name="taskItemID">自增任务项ID</param>
        public v_T_TaskItem getATaskItem(int taskItemID)
        {
            // Single-object form of getTaskItem. It throws the same message when no row has this
            // TaskItemID.
            var data = context.v_T_TaskItem.Where(p => p.TaskItemID == taskItemID);
            if (data.Count() > 0)
            {
                return data.First();
            }
            else
            {
                throw new Exception("找不到此任务项：" + taskItemID);
            }
        }

        /// <summary>
        /// 添加任务项到特定的任务中
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="addObj">任务项</param>
        /// <returns>是否成功</returns>
        public bool addTaskItem(string taskID, T_TaskItem addObj)
        {
            // The item is added through the task's T_TaskItem collection, so the context links it
            // to this task and inserts it on SaveChanges. A missing or logically deleted task
            // throws, and nothing is added.
            var data = context.T_Task.Where(p => p.TaskID ==taskID && p.IsDelete == 0);
            if (data.Count() > 0)
            {
                var obj = data.First();
                obj.T_TaskItem.Add(addObj);
                var result=context.SaveChanges();
                return result>0?true:false;
            }
            else
            {
                throw new Exception("找不到当前任务或任务已删除：" + taskID);
            }
        }

        /// <summary>
        /// 更新特定的任务项
        /// </summary>
        /// <param name="taskItemID">任务项的自增ID</param>
        /// <param name="updateObj">更新的对象</param>
        /// <returns>是否成功</returns>
        public bool updateTaskItem(int taskItemID, T_TaskItem updateObj)
        {
            // TaskItemID is matched on the tracked table. Only the fields copied below change.
            // NextItemID and StepNo are stored exactly as given, with no check against other
            // items.
            var data = context.T_TaskItem.Where(p => p.TaskItemID == taskItemID);
            if (data.Count() > 0)
            {
                var obj = data.First();
                obj.CheckMethod = updateObj.CheckMethod;
                obj.CheckParam = updateObj.CheckParam;
                obj.CompanyID = updateObj.CompanyID;
                obj.IsLimit = updateObj.IsLimit;
                obj.ItemDes = updateObj.ItemDes;
                obj.NextItemID = updateObj.NextItemID;
                obj.RewordCents = updateObj.RewordCents;
                obj.RewordCentUnit = updateObj.RewordCentUnit;
                obj.RewordText = updateObj.RewordText;
                obj.StepNo = updateObj.StepNo;
                obj.SubjectID = updateObj.SubjectID;
                var result = context.SaveChanges();
                return result > 0 ? true : false;
            }
            else
            {
                throw new Exception("找不到此任务项：" + taskItemID);
            }
        }

        /// <summary>
        /// 删除特定的任务项
        /// </summary>
        /// <param name="taskItemID">任务项的自增ID</param>
        /// <returns>是否成功</returns>
        public bool deleteTaskItem(int taskItemID)
        {
            // Task items are always removed physically. A second call for the same id throws
            // because the row is gone.
            var data = context.T_TaskItem.Where(p => p.TaskItemID == taskItemID);
            if (data.Count() > 0)
            {
                var obj = data.First();
                context.DeleteObject(obj);
                var result = context.SaveChanges();
                return result > 0 ? true : false;
            }
            else
            {
                throw new Exception("找不到此任务项：" + taskItemID);
            }
        }

        #endregion

        #region 任务系列管理

        /// <summary>
        /// 获取分页形式的任务系列
        /// </summary>
        /// <param name="pgp">分页参数</param>
        /// <param name="totalCount">数量</param>
        /// <returns>分页数据</returns>
        public List<v_T_Series> getPaggingSeries(PagingParams pgp, out int totalCount)
        {
            // Same paging steps as getPaggingTask, applied to non-deleted series.
            var data = context.v_T_Series.Where(p => p.IsDelete == 0).OrderBy(getOrdering<v_T_Series>(pgp.Sort, pgp.Dir));
            totalCount = data.Count();
            var resultData = data.Skip(pgp.Start).Take(pgp.Limit).ToList();
            return resultData;
        }

        /// <summary>
        /// 获取所有的系列任务
        /// </summary>
        /// <param name="sort">排序字段</param>
        /// <param name="dir">排序方向</param>
        /// <returns>任务系列</returns>
        public List<v_T_Series> getAllSeries(string sort, string dir)
        {
            // Unpaged read of every non-deleted series.
            var data = context.v_T_Series.Where(p => p.IsDelete == 0).OrderBy(getOrdering<v_T_Series>(sort, dir));
            var resultData = data.ToList();
            return resultData;
        }

        /// <summary>
        /// 依据ID获取特定系列
        /// </summary>
        /// <param name="seriesID">系列ID</param>
        public List<v_T_Series> getSeries(int seriesID)
        {
            // List form of getASeries. It throws when the series is missing or logically deleted.
            var data = context.v_T_Series.Where(p => p.SeriesID == seriesID && p.IsDelete == 0);
            if (data.Count() > 0)
            {
                var resultData = data.ToList();
                return resultData;
            }
            else
            {
                throw new Exception("找不到此系列：" + seriesID);
            }
        }

        /// <summary>
        /// 获取特定的任务系列
        /// </summary>
        /// <param name="seriesID">ID</param>
        /// <returns>视图对象</returns>
        public v_T_Series getASeries(int seriesID)
        {
            // Returns the first matching view row, or throws the same message as getSeries.
            var data = context.v_T_Series.Where(p => p.SeriesID == seriesID && p.IsDelete == 0);
            if (data.Count() > 0)
            {
                var resultData = data.First();
                return resultData;
            }
            else
            {
                throw new Exception("找不到此系列：" + seriesID);
            }
        }

        /// <summary>
        /// 添加一个系列
        /// </summary>
        /// <param name="addObj">要添加的系列对象</param>
        /// <returns>是否成功</returns>
        public bool addSeries(T_Series addObj)
        {
            // The series is inserted as given, with no check for an existing series of the same
            // name.
            context.AddToT_Series(addObj);
            var result=context.SaveChanges();
            return result>0?true:false;
        }

        /// <summary>
        /// 更新一个系列
        /// </summary>
        /// <param name="seriesID">系列</param>
        /// <param name="updateObj">代更新的数据</param>
        /// <returns>是否成功</returns>
        public bool updateSeries(int seriesID, T_Series updateObj)
        {
            // Only Count, Message and SeriesName are copied. The other columns keep their stored
            // values.
            var data = context.T_Series.Where(p => p.SeriesID==seriesID && p.IsDelete == 0);
            if (data.Count() > 0)
            {
                var obj = data.First();
                obj.Count = updateObj.Count;
                obj.Message = updateObj.Message;
                obj.SeriesName = updateObj.SeriesName;
                var result = context.SaveChanges();
                return result > 0 ? true : false;
            }
            else
            {
                throw new Exception("找不到此系列：" + seriesID);
            }
        }

        /// <summary>
        /// 从DB层中干掉指定的系列
        /// </summary>
        /// <param name="seriesID">系列</param>
        /// <param name="isLogic">是否逻辑删除</param>
        /// <returns>是否成功</returns>
        public bool deleteSeries(int seriesID, bool isLogic)
        {
            // Works like deleteTask. A logical delete sets only the series' IsDelete flag and
            // leaves its T_TaskSeries link rows in place.
            var data = context.T_Series.Where(p => p.SeriesID == seriesID && p.IsDelete == 0);
            if (data.Count() > 0)
            {
                var obj = data.First();
                if (isLogic)
                    obj.IsDelete = 1;
                else
                    context.DeleteObject(obj);
                var result = context.SaveChanges();
                return result > 0 ? true : false;
            }
            else
            {
                throw new Exception("找不到此系列：" + seriesID);
            }
        }

        /// <summary>
        /// 将任务添加到特定系列中
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="seriesID">系列ID</param>
        /// <returns>是否成功</returns>
        public bool addTaskToSeries(string taskID, int seriesID)
        {
            // Both the task and the series must exist and not be logically deleted before a link
            // is considered.
            var data = context.T_Task.Where(p => p.TaskID == taskID && p.IsDelete == 0);
            var seriata = context.T_Series.Where(p => p.SeriesID == seriesID && p.IsDelete == 0);
            if (data.Count() > 0 && seriata.Count() > 0)
            {
                // An existing link for the same pair throws. The message text runs two more
                // queries to fetch the task title and series name.
                var exisitsTaskList = context.T_TaskSeries.Where(p => p.TaskID == taskID && p.SeriesID == seriesID);
                if (exisitsTaskList.Count() > 0)
                {
                    throw new Exception("此任务" + data.First().TaskTitle + "已经添加到当前类别:" + seriata.First().SeriesName);
                }
                T_TaskSeries taskSeriesObj = new T_TaskSeries();
                taskSeriesObj.TaskID = taskID;
                taskSeriesObj.SeriesID = seriesID;
                // CreateTime is the server's local clock time at insert, not UTC.
                taskSeriesObj.CreateTime = DateTime.Now;
                context.AddToT_TaskSeries(taskSeriesObj);
                int result=context.SaveChanges();
                return result>0?true:false;
            }
            else
            {
                throw new Exception("找不到此任务或系列--TaskID:" + taskID + ";SeriesID:" + seriesID);
            }
        }


        /// <summary>
        /// 将任务从特定系列中移除
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="seriesID">系列ID</param>
        /// <returns>是否成功</returns>
        public bool removeTaskFromSeries(string taskID, int seriesID)
        {
            // The link is found by TaskID and SeriesID alone, without checking either side's
            // IsDelete flag. Links of logically deleted tasks or series can therefore still be
            // removed. A missing link throws.
            var data=context.T_TaskSeries.Where(p => p.TaskID == taskID && p.SeriesID == seriesID);
            if (data.Count() > 0)
            {
                var obj = data.First();
                context.DeleteObject(obj);
                int result=context.SaveChanges();
                return result>0?true:false;
            }
            else
            {
                throw new Exception("找不到此任务或系列--TaskID:" + taskID + ";SeriesID:" + seriesID);
            }
        }
        #endregion
    }
}
