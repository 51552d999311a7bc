/*
 * Task assigned to a point, with a description, a supervising Author and a short tag stored in the
 * column "tag".
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Sherpa.Data.Models
{
    public class TaskPoint : IPersistentEntity<Guid>
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Текстовое поле с описанием задания к выполнению. Например, Детально задокументировать обнажение.
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Определенная точка, которую нужно посетить.
        /// </summary>
        public virtual Point Point { get; set; }

        /// <summary>
        /// Ответственный за работы на точке.
        /// </summary>
        public virtual Author Supervisor { get; set; }

        private String tag;
        /// <summary>
        /// Тег задания для точки.
        /// </summary>
        [Column("tag")]
        public virtual String PointTag {
            get
            {
                return tag;
            }
            // Non-empty values are cut to their first 10 characters, so "ABCDEFGHIJKL" is stored
            // as "ABCDEFGHIJ". Null and empty strings are kept exactly as given.
            set
            {
                if (!String.IsNullOrEmpty(value))
                    tag = value.Substring(0, (value.Length > 10) ? 10 : value.Length);
                else
                    tag = value;
            }
        }

    }
}
