/*
 * Android launcher activity that inherits all of its behaviour from MauiAppCompatActivity.
 */
using Android.App;
using Microsoft.Maui;
namespace BRI_Calculator
{
    [Activity(MainLauncher = true)]
    public class MainActivity : MauiAppCompatActivity
    {
    }
}
