using System.Runtime.CompilerServices;
using Android.App;
