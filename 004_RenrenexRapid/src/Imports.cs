using Csla;
using Rapid.BusinessReporting;
