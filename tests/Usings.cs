global using SelnoTro.UISupport;
global using System;
global using System.Collections.Generic;
global using System.IO;
global using System.Linq;
global using System.Threading.Tasks;
global using System.Windows.Forms;
global using Xunit;
global using Settings = SelnoTro.Properties.Settings;
