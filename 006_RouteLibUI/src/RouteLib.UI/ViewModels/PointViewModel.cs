/*
 * Holds the editable fields of an observation point. One constructor copies them from an existing
 * ObservationPoint and takes the last sample number from the context when the point is on a route,
 * or 1 otherwise. The other computes the number for a new point on a route from the last
 * observation point by order. Only Reference, Description and PointType raise change
 * notifications.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using Sherpa.Data;
using Sherpa.Data.Models;

namespace RouteLib.UI.ViewModels
{
    public class PointViewModel : BaseViewModel, IDataErrorInfo
    {
        private int? routeNum;
        private string pointNum;
        private string reference;
        private string description;
        private ObservationPointType pointType;

        public PointViewModel()
        {
        }

        public PointViewModel(RoutesContext dataContext, ObservationPoint obsp, bool editable)
           : base(dataContext, dataContext.GetRouteFromPoint(obsp.Point), dataContext.GetAuthorFromPoint(obsp.Point))
        {            
            pointNum = obsp.PointNum;
            reference = obsp.Reference;
            description = obsp.Description;            
            pointType = obsp.ObservationPointType;       
            IsReadOnly = !editable;        
            // Off-route points have no route-based sample numbering, so they start from 1.
            if (Route != null)
                LastSampleNum = dataContext.LastSampleNum(obsp);
            else
                LastSampleNum = 1;
        }

        public PointViewModel(RoutesContext dataContex, Route routeModel, Author author, PointTypeEnum pointType)
            : base(dataContex, routeModel, author)
        {
            // Задаем номер точки. Номер первой точки на маршруте задается в маршруте, номер следующих точек
            // зависит от типа предыдущей точки
            if (Route != null)
            {
                // Добавляем в точку маршрута новую точку
                this.routeNum = routeModel.RouteNum;
                // Only observation points count, and the highest PointOrder wins, so intervals
                // added after an observation do not change the base number.
                var lastPoint = routeModel.RoutePoints.Where(p => p.Point.PointType == PointTypeEnum.Observation).OrderBy(p => p.PointOrder).LastOrDefault();
                // Если на маршруте уже есть точки
                if (lastPoint != null)
                {
                    // увеличиваем  номер предыдущей точки на 1
                    ObservationPoint op = Context.GetObservationPoint(lastPoint.Point);
                    // Если добавляемая точка типа OP, то номер +1
                    if (pointType == PointTypeEnum.Observation)           
                        this.pointNum = (int.Parse(op.PointNum) + 1).ToString();
                    // Иначе, если тип точки не OP, то добавляем номер точки "-номер_интервала" к номеру последней OP
                    else                        
                        this.pointNum = String.Format("{0}-{1}", op.PointNum, Context.LastIntervalNum(op) + 1);

                }
                else
                    this.pointNum = routeModel.FirstPointNum.ToString();
            }
        }

        // Номер наблюдения в маршруте
        public int? RouteNum
        {
            // Set only by the new-point constructor when a route is given; otherwise it stays
            // null.
            get { return routeNum; }
        }

        public string PointNum
        {
            get { return pointNum; }
            // Unlike the fields below, setting PointNum raises no change notification.
            set { pointNum = value; }
        }

        public string Reference
        {
            get { return reference; }
            set
            {
                if (reference != value)
                {
                    reference = value;
                    OnPropertyChanged("Reference");
                }
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public ObservationPointType PointType
        {
            get { return pointType; }
            set
            {
                if (pointType != value)
                {
                    pointType = value;
                    OnPropertyChanged("PointType");
                }
            }
        }

        /// <summary>
        /// Plain settable property; only the constructor for existing points assigns it.
        /// </summary>
        public int LastSampleNum { get; set; }
    }
}
