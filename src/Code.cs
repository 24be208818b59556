namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class Code
    {
        public int ID { get; set; }
    }
}
