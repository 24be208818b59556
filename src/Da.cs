namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class Da
    {
        public int ID { get; set; }
    }
}
