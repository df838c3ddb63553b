using Csla;
