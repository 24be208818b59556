/*
 * Holds one user account's fields plus its linked HoaDon records, starting with an empty set so
 * records can be added at once.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        public User()
        {
            this.HoaDons = new HashSet<HoaDon>();
        }

        public int ID { get; set; }
        public string EmployeeCode { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
        public bool Active { get; set; }
        public System.DateTime DateCreated { get; set; }
        public string FullName { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Nullable, so a stored row may carry no value here at all.
        /// </summary>
        public Nullable<bool> IsXoa { get; set; }
    
        public virtual ICollection<HoaDon> HoaDons { get; set; }
    }
}
