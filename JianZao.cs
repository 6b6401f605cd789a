/*
 * Positions a set of on-screen labels and textures around the screen centre, then each GUI pass
 * draws a left-hand button column whose choice is kept in isdraw. isdraw decides which of four
 * fixed windows is drawn. Two of those windows stack CubePrefabs copies into rows of floors, and
 * the other two either write values into TuoDong's static fields or show help text. The two build
 * windows share the yyy height counter and the j loop field. The surrounding-building window reads
 * whatever j the last "my building" run left behind.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[System.Serializable]

public class JianZao:MonoBehaviour
{
	public GUISkin customSkin;
	
	public Transform explosion;
	[System.NonSerialized]
	public static float w2=Screen.width/2;
	[System.NonSerialized]
	public static float h2=Screen.height/2;	
	 /// <summary>
	 /// Window selector: 0 none, 1 my building, 2 surrounding buildings, 3 instructions, 4 city
	 /// settings. A single value means at most one window is open at a time, and each confirm or
	 /// cancel button sets it back to 0.
	 /// </summary>
	 public int isdraw = 0;                
	 public Rect windowRect0; 
	 public Rect windowRect1; 
	public Rect windowRect2; 
	public Rect windowRect3; 			
    public string textarea1; //总层数
	public string textarea2; //我家在第几层
	public string textarea3; //单元数
	public string textareaWDS; //我家在第几单元
	public string textarea5; //总层数
	public string textarea6; //我家偏东
	public string textarea7; //我家偏南
	public string textarea8; //我家偏西
	public string textarea9; //我家偏北
	public string textarea10; //单元数
	public string textarea100; 	
	 public GameObject CubePrefabs;		
     /// <summary>
     /// Vertical offset for the next cube in a column. It grows by 3 per floor, which matches the
     /// 3-metre height in the help text, and is reset to 0 after each unit and again after confirm.
     /// </summary>
     public int yyy=0;  	
	public GUISkin MySkin;					
	/// <summary>
	/// Loop counters kept as fields rather than locals. After a confirm in DoMyWindow, j equals the
	/// unit count entered there, and DoMyWindow1 later multiplies eastShift by it.
	/// </summary>
	public int j;
	public int k;
	public void Start ()
	{
		int a;	
    // Labels and textures are placed relative to screen centre: top bar at h2-50, dialog box at
    // the bottom-left corner (-w2, -h2).
    // pixelOffset is a struct, so it is copied, edited and written back; changing the copy alone
    // would not move the text.
    var x=GameObject.Find("sity").guiText.pixelOffset;
    // Top bar: sity sits at x -50, date at 0 and timers at 50, all at the same height.
    x.y=h2-50;
    GameObject.Find("sity").guiText.pixelOffset=x;
    var z=GameObject.Find("sity").guiText.pixelOffset;
    z.x=-50;
    GameObject.Find("sity").guiText.pixelOffset=z;
   var ae=GameObject.Find("date").guiText.pixelOffset;
    ae.y=h2-50;
    GameObject.Find("date").guiText.pixelOffset=ae;
    var ag=GameObject.Find("date").guiText.pixelOffset;
    ag.x=0;
    GameObject.Find("date").guiText.pixelOffset=ag;
    var ai=GameObject.Find("timers").guiText.pixelOffset;
    ai.y=h2-50;
    GameObject.Find("timers").guiText.pixelOffset=ai;
  var ak=GameObject.Find("timers").guiText.pixelOffset;
    ak.x=50;
    GameObject.Find("timers").guiText.pixelOffset=ak;	
    var am=GameObject.Find("duihuaKuang").guiTexture.pixelInset;
    am.y=-h2;
     GameObject.Find("duihuaKuang").guiTexture.pixelInset=am;

    var ao=GameObject.Find("duihuaKuang").guiTexture.pixelInset;
    ao.x=-w2;
     GameObject.Find("duihuaKuang").guiTexture.pixelInset=ao;

    var aq=GameObject.Find("duiTouX").guiTexture.pixelInset;
    aq.y=-h2;
     GameObject.Find("duiTouX").guiTexture.pixelInset=aq;

    var @as=GameObject.Find("duiTouX").guiTexture.pixelInset;
    @as.x=-w2;
     GameObject.Find("duiTouX").guiTexture.pixelInset=@as;

	
	
    // npcName and duiHua are offset from the bottom-left corner where the dialog textures were
    // placed: (190, 77) and (240, 50).
    var au=GameObject.Find("npcName").guiText.pixelOffset;
    au.y=-h2+77;
    GameObject.Find("npcName").guiText.pixelOffset=au;


    var aw=GameObject.Find("npcName").guiText.pixelOffset;
    aw.x=-w2+190;
    GameObject.Find("npcName").guiText.pixelOffset=aw;	
	
    var ay=GameObject.Find("duiHua").guiText.pixelOffset;
    ay.y=-h2+50;
    GameObject.Find("duiHua").guiText.pixelOffset=ay;


    var ba=GameObject.Find("duiHua").guiText.pixelOffset;
    ba.x=-w2+240;
    GameObject.Find("duiHua").guiText.pixelOffset=ba;		
	
	
    // Timer1's inset corner is at x -150, y -h2+70. timer2 is 6 to the right and 7 higher, at
    // -h2+77. Tishi's text sits at -h2+85.
    var bc=GameObject.Find("Timer1").guiTexture.pixelInset;
    bc.y=-h2+70;
    GameObject.Find("Timer1").guiTexture.pixelInset=bc;
    var be=GameObject.Find("Timer1").guiTexture.pixelInset;
    be.x=-150;
    GameObject.Find("Timer1").guiTexture.pixelInset=be;
    // The body runs exactly once, because a becomes 1 after the first pass and the a==0 test then
    // fails.
    for(a=0;a==0;a+=1){
    var bg=GameObject.Find("timer2").guiTexture.pixelInset;    
    bg.y=-h2+70+15-8;    
    GameObject.Find("timer2").guiTexture.pixelInset=bg;
    var bi=GameObject.Find("timer2").guiTexture.pixelInset;    
    bi.x=-150+6;    
    GameObject.Find("timer2").guiTexture.pixelInset=bi;}
	
    var bk=GameObject.Find("Tishi").guiText.pixelOffset;
    bk.y=-h2+70+15;
    GameObject.Find("Tishi").guiText.pixelOffset=bk;
    var bm=GameObject.Find("Tishi").guiText.pixelOffset;
    bm.x=-250;
    GameObject.Find("Tishi").guiText.pixelOffset=bm;		
	}	
	
	
	 /// <summary>
	 /// Unity calls this several times per frame, once per GUI event. A button returns true only on
	 /// the event for its click, so the windows stay visible only because isdraw keeps its value
	 /// between calls.
	 /// </summary>
	 public void OnGUI(){  
	 if (GUI.Button(new Rect(10,(h2-90),90,25),"建造我的建筑")){
		  isdraw=1;		  
		  }	 
    
    if(isdraw==1)
       windowRect0 = GUI.Window(0, windowRect0, DoMyWindow, "我的建筑信息");
     if (GUI.Button(new Rect(10,(h2-60),90,25),"建造周圍建筑")){
		  isdraw=2;		  
		  } 	   

	 if(isdraw==2)
       windowRect1 = GUI.Window(1, windowRect1, DoMyWindow1, "周圍建筑信息");   
   // Reloading scene 0 throws away the cubes created by the build windows. The static w2, h2 and
   // TuoDong fields are not reset by the reload.
   if (GUI.Button(new Rect(10,(h2-30),90,25),"重置建筑")){
		  Application.LoadLevel (0);		    
		  }	 
	 if (GUI.Button(new Rect(10,(h2),90,25),"城市設置")){
		  isdraw=4;
		  } 	   
	     
	 if(isdraw==4)
       windowRect3 = GUI.Window(3, windowRect3, DoMyWindow3, "城市設置");

   if (GUI.Button(new Rect(10,(h2+30),90,25),"操作說明")){
		  isdraw=3;		  
		  } 	   
    
    if(isdraw==3)
       windowRect2 = GUI.Window(2, windowRect2, DoMyWindow2, "操作說明");
   if (GUI.Button(new Rect(10,(h2+60),90,25),"退出場景")){
		  Application.Quit();		  
		  } 	   
		  // Only the date buttons drawn after this assignment use MySkin in this pass.
		  GUI.skin=MySkin;
		  
		  //日期
		  if (GUI.Button(new Rect(100,(2*h2-90),50,20),"夏至")){
		  TuoDong.chiweiGlobal=23.27f;
		  GameObject.Find("date").guiText.text="夏至日"; 
		  } 
		  if (GUI.Button(new Rect(150,(2*h2-90),50,20),"冬至")){
		 TuoDong.chiweiGlobal=-23.27f;
		  GameObject.Find("date").guiText.text="冬至日"; 
		  } 	  
		    if (GUI.Button(new Rect(200,(2*h2-90),50,20),"春秋分")){
			print("春秋分");
		TuoDong.chiweiGlobal=0;
		  GameObject.Find("date").guiText.text="春秋分";
		  } 	  
		  
		  }

		 
    public void DoMyWindow3(int windowID) {
	
	      // Reassigning the rect inside the window function pins the window at (150, h2-130) at
	      // 380x260 on every pass. No drag call exists, so it cannot be moved.
	      windowRect3=new Rect(150,h2-130,380,260);	   

	 	
		  // Each city button immediately writes its paired number to TuoDong.weiduGlobal and its
		  // own label to sity. Confirm and cancel below only close the window, so cancel does not
		  // undo a choice already clicked.
		  if (GUI.Button(new Rect(50,30,50,20),"北京")){
		TuoDong.weiduGlobal=39.57f;
		  GameObject.Find("sity").guiText.text="北京"; 
		  } 	   
	 	
		  if (GUI.Button(new Rect(105,30,50,20),"上海")){
		TuoDong.weiduGlobal=31.01f;
		  GameObject.Find("sity").guiText.text="上海"; 
		  } 	  
	 	
		  
			if (GUI.Button(new Rect(160,30,50,20),"西安")){
		TuoDong.weiduGlobal=34.21f;
		  GameObject.Find("sity").guiText.text="西安"; 
		  } 	  
		  
	 	
		if (GUI.Button(new Rect(215,30,50,20),"成都")){
		TuoDong.weiduGlobal=30.67f;
		  GameObject.Find("sity").guiText.text="成都"; 
		  } 
		
		
		
			if (GUI.Button(new Rect(270,30,50,20),"广州")){
		TuoDong.weiduGlobal=23.71f;
		  GameObject.Find("sity").guiText.text="广州"; 
		  } 
	
			if (GUI.Button(new Rect(50,60,50,20),"香港")){
		TuoDong.weiduGlobal=22.15f;
		  GameObject.Find("sity").guiText.text="香港"; 
		  } 	   
	 	
		  if (GUI.Button(new Rect(105,60,50,20),"台北")){
		TuoDong.weiduGlobal=23.01f;
		  GameObject.Find("sity").guiText.text="台北"; 
		  } 	  
	 	
		  
			if (GUI.Button(new Rect(160,60,50,20),"福州")){
		TuoDong.weiduGlobal=26.01f;
		  GameObject.Find("sity").guiText.text="福州"; 
		  } 	  
		  
	 	
		if (GUI.Button(new Rect(215,60,50,20),"南宁")){
		TuoDong.weiduGlobal=22.81f;
		  GameObject.Find("sity").guiText.text="南宁"; 
		  } 
		
		
		
			if (GUI.Button(new Rect(270,60,50,20),"海口")){
		TuoDong.weiduGlobal=20.11f;
		  GameObject.Find("sity").guiText.text="海口"; 
		  } 
		  
		  
		  if (GUI.Button(new Rect(50,90,50,20),"昆明")){
		TuoDong.weiduGlobal=25.02f;
		  GameObject.Find("sity").guiText.text="昆明"; 
		  } 	   
	 	
		  if (GUI.Button(new Rect(105,90,50,20),"貴阳")){
		TuoDong.weiduGlobal=26.35f;
		  GameObject.Find("sity").guiText.text="貴阳"; 
		  } 	  
	 	
		  
			if (GUI.Button(new Rect(160,90,50,20),"南昌")){
		TuoDong.weiduGlobal=28.68f;
		  GameObject.Find("sity").guiText.text="南昌"; 
		  } 	  
		  
	 	
		if (GUI.Button(new Rect(215,90,50,20),"長沙")){
		TuoDong.weiduGlobal=28.11f;
		  GameObject.Find("sity").guiText.text="長沙"; 
		  } 
		
		
		
			if (GUI.Button(new Rect(270,90,50,20),"杭州")){
		TuoDong.weiduGlobal=30.11f;
		  GameObject.Find("sity").guiText.text="杭州"; 
		  } 	 
				  	 
	          
		  if (GUI.Button(new Rect(50,120,50,20),"重慶")){
		TuoDong.weiduGlobal=29.35f;
		  GameObject.Find("sity").guiText.text="重慶"; 
		  } 	   
	 	
		  if (GUI.Button(new Rect(105,120,50,20),"武漢")){
		TuoDong.weiduGlobal=31.01f;
		  GameObject.Find("sity").guiText.text="武漢"; 
		  } 	  
	 	
		  
			if (GUI.Button(new Rect(160,120,50,20),"南京")){
		TuoDong.weiduGlobal=31.81f;
		  GameObject.Find("sity").guiText.text="南京"; 
		  } 	  
		  
	 	
		if (GUI.Button(new Rect(215,120,50,20),"鄭州")){
		TuoDong.weiduGlobal=34.44f;
		  GameObject.Find("sity").guiText.text="鄭州"; 
		  } 
		
		
		
			if (GUI.Button(new Rect(270,120,50,20),"濟南")){
		TuoDong.weiduGlobal=36.41f;
		  GameObject.Find("sity").guiText.text="濟南"; 
		  } 
		  
		  
		  		  if (GUI.Button(new Rect(50,150,50,20),"蘭州")){
		TuoDong.weiduGlobal=36.01f;
		  GameObject.Find("sity").guiText.text="蘭州"; 
		  } 	   
	 	
		  if (GUI.Button(new Rect(105,150,50,20),"銀川")){
		TuoDong.weiduGlobal=38.21f;
		  GameObject.Find("sity").guiText.text="銀川"; 
		  } 	  
	 	
		  
			if (GUI.Button(new Rect(160,150,50,20),"太原")){
		TuoDong.weiduGlobal=37.86f;
		  GameObject.Find("sity").guiText.text="太原"; 
		  } 	  
		  
	 	
		if (GUI.Button(new Rect(215,150,50,20),"沈阳")){
		TuoDong.weiduGlobal=41.81f;
		  GameObject.Find("sity").guiText.text="沈阳"; 
		  } 
		
		
		
			if (GUI.Button(new Rect(270,150,50,20),"長春")){
		TuoDong.weiduGlobal=43.88f;
		  GameObject.Find("sity").guiText.text="長春"; 
		  } 			  
		  
		  if (GUI.Button(new Rect(50,180,65,20),"烏魯木齊")){
		TuoDong.weiduGlobal=43.46f;
		  GameObject.Find("sity").guiText.text="烏魯木齊"; 
		  } 	   
	 	
		  if (GUI.Button(new Rect(120,180,65,20),"呼和浩特")){
		TuoDong.weiduGlobal=41.01f;
		  GameObject.Find("sity").guiText.text="呼和浩特"; 
		  } 	  
	 	
		  
			if (GUI.Button(new Rect(190,180,65,20),"哈尔濱")){
		TuoDong.weiduGlobal=45.75f;
		  GameObject.Find("sity").guiText.text="哈尔濱"; 
		  } 	  
		  
	 	
		if (GUI.Button(new Rect(270,180,50,20),"拉薩")){
		TuoDong.weiduGlobal=29.61f;
		  GameObject.Find("sity").guiText.text="拉薩"; 
		  } 
		
		
		
				if (GUI.Button(new Rect(80,220,70,20),"确定")){
		  isdraw=0;
		  } 
			  	if (GUI.Button(new Rect(230,220,70,20),"取消")){
		  isdraw=0;
		  }    		  
    }
	

    public void DoMyWindow(int windowID) {
	
	      windowRect0=new Rect(150,h2-130,380,260);

	      GUI.Label(new Rect(40,50,60,20), "總層數：");
        // The text areas accept at most 10 characters and hold their contents across passes in the
        // textarea fields.
        textarea1 = GUI.TextArea(new Rect(100,50,50,20), textarea1, 10);
	     GUI.Label(new Rect(160,50,20,20), "層");			
	           GUI.Label(new Rect(190,50,80,20), "我家在第");
        textarea2 = GUI.TextArea(new Rect(250,50,50,20), textarea2, 10);
					GUI.Label(new Rect(310,50,20,20), "層");
		
		
		
	      GUI.Label(new Rect(40,80,80,20), "單元數：");
        textarea3 = GUI.TextArea(new Rect(100,80,50,20), textarea3, 10);
	     GUI.Label(new Rect(160,80,20,20), "個");			
	       GUI.Label(new Rect(190,80,80,20), "我家在第");
        textareaWDS = GUI.TextArea(new Rect(250,80,50,20), textareaWDS, 10);
        GUI.Label(new Rect(310,80,60,20), "單元");
var  a=0;


if (GUI.Button(new Rect(90,140,70,20),"确定")){
if (textarea3==String.Empty)textarea3="1";

for (j = 0; j < UnityBuiltins.parseInt(textarea3); j++) {
 a=0;
        for (; a < UnityBuiltins.parseInt(textarea1); a++) { 		
         GameObject obj = (GameObject)Instantiate(CubePrefabs, transform.position, transform.rotation);
		 var objpos = obj.transform.position; //创建的对象所有在的坐标赋值给objpos			
		var objscale = obj.transform.localScale; //创建的对象的大小			
			// The inputs are 1-based, so each one is compared after subtracting 1. With unit 3 and
			// floor 2 the cube at j=2, a=1 turns white and the rest turn yellow. An empty field
			// becomes "0", which gives -1, so nothing matches and every cube stays yellow.
			if (textarea2==String.Empty)textarea2="0";
			if (textareaWDS==String.Empty)textareaWDS="0";
			if (j==(UnityBuiltins.parseInt(textareaWDS)-1)&&a==(UnityBuiltins.parseInt(textarea2)-1)) obj.renderer.material.color=Color.white; else obj.renderer.material.color=Color.yellow;
		obj.transform.position = new Vector3 (objpos.x+ (objscale.x*j), objpos.y + yyy, objpos.z);
 yyy +=3;  
		   }


yyy=0;
}

 // Unlike the surrounding window, the inputs here are kept after confirm, so a second confirm
 // builds the same block again.
 isdraw=0;
 yyy=0;  
}
if (GUI.Button(new Rect(230,140,70,20),"取消")){
		  isdraw=0;
		  }  
		    		  
    }
 
 
    public void DoMyWindow1(int windowID) {
	
	      windowRect1=new Rect(150,h2-130,380,260);

	      GUI.Label(new Rect(40,50,60,20), "總層數：");
        textarea5 = GUI.TextArea(new Rect(100,50,50,20), textarea5, 10);
	     GUI.Label(new Rect(160,50,20,20), "層");			
	           GUI.Label(new Rect(190,50,80,20), "偏東：");
        textarea6 = GUI.TextArea(new Rect(250,50,50,20), textarea6, 10);
					GUI.Label(new Rect(310,50,20,20), "米");
		
		
		
	      GUI.Label(new Rect(40,80,80,20), "偏南：");
        textarea7 = GUI.TextArea(new Rect(100,80,50,20), textarea7, 10);
	     GUI.Label(new Rect(160,80,20,20), "米");			
	       GUI.Label(new Rect(190,80,80,20), "偏西：");
        textarea8 = GUI.TextArea(new Rect(250,80,50,20), textarea8, 10);
        GUI.Label(new Rect(310,80,60,20), "米");
		
		    GUI.Label(new Rect(40,110,80,20), "偏北：");
        textarea9 = GUI.TextArea(new Rect(100,110,50,20), textarea9, 10);
	     GUI.Label(new Rect(160,110,20,20), "米");			
	       GUI.Label(new Rect(190,110,80,20), "單元數：");
        textarea10 = GUI.TextArea(new Rect(250,110,50,20), textarea10, 10);
        GUI.Label(new Rect(310,110,60,20), "個");

var  a=0;


// Units from textarea10, which defaults to 1, are placed side by side along x by scale.x*k. Each
// unit has textarea5 floors.
if (GUI.Button(new Rect(90,170,70,20),"确定")){

if (textarea10==String.Empty)textarea10="1";

for (k = 0; k < UnityBuiltins.parseInt(textarea10); k++) {
 a=0;
        for (; a < UnityBuiltins.parseInt(textarea5); a++) { 		
         GameObject obj = (GameObject)Instantiate(CubePrefabs, transform.position, transform.rotation);
		 var objpos = obj.transform.position; //创建的对象所有在的坐标赋值给objpos			
		var objscale = obj.transform.localScale; //创建的对象的大小			
var eastShift=0;var southShift=0;var westShift=0;var northShift=0;	
	
	// The test is a string comparison with "0", so an input like "00" still counts as non-zero.
	// Each shift is one cube size truncated to int, with its sign set by the side: east and north
	// positive, south and west negative.
	if (textarea6==string.Empty)textarea6="0"; if (textarea6!="0") eastShift= (int)objscale.x;


	if (textarea7==string.Empty)textarea7="0";
		 if (textarea7!="0") southShift= (int)(-objscale.z);

	if (textarea8==string.Empty)textarea8="0";
		 if (textarea8!="0") westShift=(int)(-objscale.x);

	if (textarea9==string.Empty)textarea9="0";
		 if (textarea9!="0") northShift=(int)objscale.z;
			// x offset is east minus west metres plus -scale.x times the unit count when west is
			// non-zero; j is whatever the last "my building" run left, so eastShift*j adds j more cell
			// widths when east is set. With scale.x 18, east 10, west 0, k 2 the x is origin+36+10+18*j.
			obj.transform.position = new Vector3 ((objpos.x+ (objscale.x *k) + (eastShift*j)+((UnityBuiltins.parseFloat(textarea6)-UnityBuiltins.parseFloat(textarea8)+(westShift*UnityBuiltins.parseFloat(textarea10))))), objpos.y + yyy,
			objpos.z-UnityBuiltins.parseFloat(textarea7)+southShift+ UnityBuiltins.parseFloat(textarea9)+northShift);
							
 yyy +=3;  
		   }
yyy=0;
}

 // Confirm clears textarea5 to textarea9 but keeps the unit count in textarea10, while cancel
 // below also clears textarea10.
 isdraw=0;
 yyy=0;
 textarea5=String.Empty;
 textarea6=String.Empty;
 textarea7=String.Empty;
 textarea8=String.Empty;
 textarea9=String.Empty;
  
}
if (GUI.Button(new Rect(230,170,70,20),"取消")){
		  isdraw=0;
textarea5=String.Empty;
 textarea6=String.Empty;
 textarea7=String.Empty;
 textarea8=String.Empty;
 textarea9=String.Empty;
 textarea10=String.Empty;
		  }
		    		  
    }   
	 public void DoMyWindow2(int windowID) {
	
	      windowRect2=new Rect(150,h2-130,380,260);

	      // Instructions are one label with the lines joined by \r\n inside a 300x200 area. The
	      // confirm button only closes it.
	      GUI.Label(new Rect(40,40,300,200), "1.鼠標右鍵控制視角方向\r\n"+"2.W,S,A,D鍵控制第一人稱視角移動\r\n"+
		  "3.先設定城市（如列表中未收錄，請選擇緯度相近的城市），再設定具體日期\r\n"+		  
		  "4.第一步建造自己家所在建築，第二步建造周圍建築（默認每單元2戶東西長18米，南北寬12米，高3米），第三步鼠標拖動時間條演示\r\n"+		  
		  "5.本軟件以北京時間為准，未考慮經度与時差的影响\r\n"+		  
		 "6.合作及建議：contact@mail.example");
        
		  
if (GUI.Button(new Rect(150,210,70,20),"确定")){
  isdraw=0;
  }  } 

	public void Update()
	{
	
	}
	
}	

[System.Serializable]
public class  Boundary{
public Vector2 min;
public Vector2 max;
		 public Boundary(){
min=Vector2.zero;
max=Vector2.zero;
		 }
}
