namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class Duong
    {
        public int ID { get; set; }
    }
}
