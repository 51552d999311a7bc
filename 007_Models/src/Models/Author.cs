/*
 * Persistent author record keyed by Guid; Route.Code uses its Code as the prefix of a route's
 * code.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Sherpa.Data.Models
{
    public class Author : IPersistentEntity<Guid>
    {
        [Key]
        public Guid Id { get; set; }
        public virtual string Name { get; set; }

        public virtual string Code { get; set; }
        
    }
}
